/*
 * Rewrites the Bates numbers, exhibit numbers and trial exhibit numbers of an exhibit's pages and
 * saves each page back through the case service. UpdatePages fetches a case service and records in
 * fields which of the three values are non-empty. If none are, it does nothing; otherwise it reads
 * the exhibit's pages, fills in the requested numbers in page order, then sends each page back
 * with UpdateExhibitPage. The flags and the case service live in fields for the duration of a
 * call, so the steps must run in the order UpdatePages calls them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalsaRen.Integration.Sanction.SanctionCaseService;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public class ExhibitPagesUpdater : IExhibitPagesUpdater
    {
        private const int DefaultZeroPadLength = 3;
        private const string ExhibitNumberFormat = "{0}-{1}";
        private const string ExhibitNumberIndexFormat = "D{0}";
        private readonly IBatesNumberIncrementer batesNumberIncrementer;
        private readonly ICaseServiceProvider caseServiceProvider;
        /// <summary>
        /// Set by NeedToUpdatePages and read by UpdateBatesAndExhibitNumbers; a null or empty
        /// argument leaves that number unchanged on every page.
        /// </summary>
        private bool needToUpdateBatesNumbers;
        private bool needToUpdateExhibitNumbers;
        private bool needToUpdateTrialExhibitNumbers;
        private ISanctionCaseService sanctionCase;

        public ExhibitPagesUpdater(ICaseServiceProvider caseServiceProvider, IBatesNumberIncrementer batesNumberIncrementer)
        {
            this.caseServiceProvider = caseServiceProvider;
            this.batesNumberIncrementer = batesNumberIncrementer;
        }

        public void UpdatePages(Guid exhibitId, string batesBegin, string exhibitNumber, string exhibitNumberTrial)
        {
            // A fresh case service is obtained on every call, before any page is read.
            Initialize();

            if (NeedToUpdatePages(batesBegin, exhibitNumber, exhibitNumberTrial))
            {
                ExhibitPageEntity[] exhibitPages = GetExhibitPages(exhibitId);
                UpdateBatesAndExhibitNumbers(exhibitPages, batesBegin, exhibitNumber, exhibitNumberTrial);
                UpdateSanctionPages(exhibitPages);
            }
        }

        private string GetExhibitNumberIndexFormatString(ExhibitPageEntity[] exhibitPages)
        {
            // The index padding is at least three digits and widens to the digit count of the page
            // count: 12 pages give "D3", 1500 pages give "D4".
            int maxDigitCount = exhibitPages.Length.ToString(CultureInfo.InvariantCulture).Length;
            int zeroPadLength = Math.Max(DefaultZeroPadLength, maxDigitCount);
            return string.Format(ExhibitNumberIndexFormat, zeroPadLength);
        }

        private ExhibitPageEntity[] GetExhibitPages(Guid exhibitId)
        {
            return sanctionCase.GetExhibitPages(exhibitId);
        }

        private string GetPageExhibitNumber(string exhibitNumber, int index, string indexFormatString)
        {
            // The first page keeps the exhibit number as given; later pages get a padded suffix,
            // so with "D3" exhibit "12" gives "12", "12-002", "12-003".
            if (index == 1)
            {
                return exhibitNumber;
            }

            return string.Format(ExhibitNumberFormat, exhibitNumber, index.ToString(indexFormatString));
        }

        private ISanctionCaseService GetSanctionCase()
        {
            return caseServiceProvider.GetCaseService();
        }

        private bool HasValue(string value)
        {
            return (string.IsNullOrEmpty(value) == false);
        }

        private string IncrementBatesNumber(string batesNumber)
        {
            return batesNumberIncrementer.Increment(batesNumber);
        }

        private void Initialize()
        {
            sanctionCase = GetSanctionCase();
        }

        private bool NeedToUpdatePages(string batesBegin, string exhibitNumber, string exhibitNumberTrial)
        {
            needToUpdateBatesNumbers = HasValue(batesBegin);
            needToUpdateExhibitNumbers = HasValue(exhibitNumber);
            needToUpdateTrialExhibitNumbers = HasValue(exhibitNumberTrial);

            return (needToUpdateBatesNumbers || needToUpdateExhibitNumbers || needToUpdateTrialExhibitNumbers);
        }

        private void UpdateExhibitNumber(ExhibitPageEntity exhibitPage, string exhibitNumber, int index, string indexFormatString)
        {
            string pageExhibitNumber = GetPageExhibitNumber(exhibitNumber, index, indexFormatString);
            exhibitPage.ExhibitNumber = pageExhibitNumber;
        }

        private void UpdateBatesAndExhibitNumbers(ExhibitPageEntity[] exhibitPages, string batesBegin, string exhibitNumber, string exhibitNumberTrial)
        {
            // Numbering follows the order in which the case service returned the pages.
            string indexFormatString = GetExhibitNumberIndexFormatString(exhibitPages);
            int index = 1;
            string batesNumber = batesBegin;

            foreach (ExhibitPageEntity exhibitPage in exhibitPages)
            {
                if (needToUpdateBatesNumbers)
                {
                    UpdateBatesNumber(exhibitPage, batesNumber);
                    // Each page gets the current Bates number before it is incremented, so the
                    // first page keeps batesBegin: "ABC009", then "ABC010".
                    batesNumber = IncrementBatesNumber(batesNumber);
                }

                if (needToUpdateExhibitNumbers)
                {
                    UpdateExhibitNumber(exhibitPage, exhibitNumber, index, indexFormatString);
                }

                if (needToUpdateTrialExhibitNumbers)
                {
                    UpdateExhibitNumberTrial(exhibitPage, exhibitNumberTrial, index, indexFormatString);
                }

                index++;
            }
        }

        private void UpdateBatesNumber(ExhibitPageEntity exhibitPage, string batesNumber)
        {
            exhibitPage.BatesNumber = batesNumber;
        }

        private void UpdateExhibitNumberTrial(ExhibitPageEntity exhibitPage, string exhibitNumberTrial, int index, string indexFormatString)
        {
            string pageExhibitNumberTrial = GetPageExhibitNumber(exhibitNumberTrial, index, indexFormatString);
            exhibitPage.TrialExhibitNumber = pageExhibitNumberTrial;
        }

        private void UpdateSanctionPage(ExhibitPageEntity exhibitPageEntity)
        {
            sanctionCase.UpdateExhibitPage(exhibitPageEntity);
        }

        /// <summary>
        /// Pages are saved one call at a time after all numbers are set; if a save throws, the
        /// pages before it have already been sent and later ones are not.
        /// </summary>
        private void UpdateSanctionPages(IEnumerable<ExhibitPageEntity> exhibitPages)
        {
            foreach (ExhibitPageEntity exhibitPage in exhibitPages)
            {
                UpdateSanctionPage(exhibitPage);
            }
        }
    }
}
