/*
 * Contract for updating an exhibit's pages by its id, given its starting Bates number and its
 * exhibit and trial numbers.
 */
using System;

using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IExhibitPagesUpdater
    {
        void UpdatePages(System.Guid exhibitId, string batesBegin, string exhibitNumber, string exhibitNumberTrial);
    }
}
