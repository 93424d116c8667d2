/*
 * Cleans the folder name, looks it up under the folder's system folder and returns its id when
 * found. Otherwise it adds a media or exhibit folder, as the lookup's Content says, under the
 * parent id the lookup returned.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Gives the id of the client's folder, creating it under its system folder when the case
    /// does not hold it yet.
    /// </summary>
    public class SanctionFolderProvider : ISanctionFolderProvider
    {
        private readonly ICaseServiceProvider caseServiceProvider;
        private readonly ISanctionFolderLookup sanctionFolderLookup;
        private readonly ISanctionNameValidator sanctionNameValidator;

        public SanctionFolderProvider(
            ICaseServiceProvider caseServiceProvider,
            ISanctionFolderLookup sanctionFolderLookup,
            ISanctionNameValidator sanctionNameValidator)
        {
            this.caseServiceProvider = caseServiceProvider;
            this.sanctionFolderLookup = sanctionFolderLookup;
            this.sanctionNameValidator = sanctionNameValidator;
        }

        public Guid CreateOrLookupFolderId(IFolder folder)
        {
            // The cleaned name is used for both lookup and creation, so a later call finds the
            // folder this call created.
            string name = sanctionNameValidator.MakeValidEntityName(folder.Name);
            FindFolderResult found = sanctionFolderLookup.FindFolder(name, folder.ParentFolderType);

            // An empty id is the lookup's sign that no such folder exists.
            if (found.FolderId != Guid.Empty)
            {
                return found.FolderId;
            }

            var sanctionCase = caseServiceProvider.GetCaseService();

            if (found.Content == FolderContent.Media)
            {
                return sanctionCase.AddMediaFolder(name, found.ParentFolderId).Id;
            }

            return sanctionCase.AddExhibitFolder(name, found.ParentFolderId).Id;
        }
    }
}
