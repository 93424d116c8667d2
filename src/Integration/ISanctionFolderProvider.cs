/*
 * Contract that yields the Sanction folder id for a folder, either by creating the folder or by
 * looking it up.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ISanctionFolderProvider
    {
        System.Guid CreateOrLookupFolderId(IFolder folder);
    }
}
