/*
 * Copies a client transcript's values onto a Sanction transcript entity and reports whether
 * anything was written. Update loads the client values into fields and resets the flag, then runs
 * one step per property. Each step writes only when the client value is present, meaning a
 * non-empty string or a non-default date, so blank client values never clear entity values. The
 * flag records that a value was assigned, not that it differed from the entity's old value.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.SanctionCaseService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public class TranscriptEntityUpdater : ITranscriptEntityUpdater
    {
        private readonly ISanctionNameValidator sanctionNameValidator;
        private DateTime admitDate;
        private DateTime date;
        private String description;
        private String exhibitNumber;
        private String name;
        private String trialExhibitNumber;
        private TranscriptEntity transcriptEntity;
        /// <summary>
        /// Initialize resets this flag on each Update. Any step that assigns a value sets it, and
        /// nothing sets it back to false within the same call.
        /// </summary>
        private bool updated;

        public TranscriptEntityUpdater(ISanctionNameValidator sanctionNameValidator)
        {
            this.sanctionNameValidator = sanctionNameValidator;
        }

        #region ITranscriptEntityUpdater Members

        public bool Update(TranscriptEntity sanctionTranscript, ITranscript clientTranscript)
        {
            // Must run first, because it resets the flag and replaces the values left over from
            // the previous call.
            Initialize(sanctionTranscript, clientTranscript);
            UpdateName();
            UpdateDescription();
            UpdateDate();
            UpdateAdmitDate();
            UpdateExhibitNumber();
            UpdateTrialExhibitNumber();
            return updated;
        }

        #endregion

        private void Initialize(TranscriptEntity transcript, ITranscript clientTranscript)
        {
            transcriptEntity = transcript;
            name = clientTranscript.Name;
            description = clientTranscript.Description;
            date = clientTranscript.Date;
            admitDate = clientTranscript.AdmitDate;
            exhibitNumber = clientTranscript.ExhibitNumber;
            trialExhibitNumber = clientTranscript.ExhibitNumberTrial;
            updated = false;
        }

        private void UpdateAdmitDate()
        {
            // default(DateTime) is 1 January 0001 at midnight, so a client date equal to it counts
            // as unset and leaves the entity's date alone.
            if (admitDate != default(DateTime))
            {
                updated = true;
                transcriptEntity.AdmitDate = admitDate;
            }
        }

        private void UpdateDate()
        {
            if (date != default(DateTime))
            {
                updated = true;
                transcriptEntity.Date = date;
            }
        }

        private void UpdateDescription()
        {
            if (!String.IsNullOrEmpty(description))
            {
                updated = true;
                transcriptEntity.Description = description;
            }
        }

        private void UpdateExhibitNumber()
        {
            if (!String.IsNullOrEmpty(exhibitNumber))
            {
                updated = true;
                transcriptEntity.ExhibitNumber = exhibitNumber;
            }
        }

        private void UpdateName()
        {
            if (!String.IsNullOrEmpty(name))
            {
                updated = true;
                // Only the name goes through the name validator before assignment. The other
                // strings are copied as given.
                transcriptEntity.Name = ValidateEntityName(name);
            }
        }

        private void UpdateTrialExhibitNumber()
        {
            if (!String.IsNullOrEmpty(trialExhibitNumber))
            {
                updated = true;
                transcriptEntity.TrialExhibitNumber = trialExhibitNumber;
            }
        }

        private string ValidateEntityName(string entityName)
        {
            return sanctionNameValidator.MakeValidEntityName(entityName);
        }
    }
}
