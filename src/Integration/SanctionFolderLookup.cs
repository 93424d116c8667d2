/*
 * Performs two lookups in a row. The system folder lookup first gives the parent's id and whether
 * that parent holds media or exhibits. The case service is then asked for the named subfolder in
 * that tree. A service fault meaning the name was not found becomes an empty id instead of an
 * exception.
 */
using System;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Finds a named folder directly under a system folder, in the exhibit or media folders as the
    /// system folder's content says.
    /// </summary>
    public class SanctionFolderLookup : ISanctionFolderLookup
    {
        private readonly ICaseServiceProvider caseServiceProvider;
        private readonly IFaultExceptionResolver faultExceptionResolver;
        private readonly SanctionSystemFolderLookup systemFolderLookup;

        public SanctionFolderLookup(
            ICaseServiceProvider caseServiceProvider,
            SanctionSystemFolderLookup systemFolderLookup,
            IFaultExceptionResolver faultExceptionResolver)
        {
            this.caseServiceProvider = caseServiceProvider;
            this.systemFolderLookup = systemFolderLookup;
            this.faultExceptionResolver = faultExceptionResolver;
        }

        /// <summary>
        /// A folder that is not found gives FolderId Guid.Empty; Content and ParentFolderId are
        /// filled either way.
        /// </summary>
        public FindFolderResult FindFolder(string name, ParentFolderType parentFolderType)
        {
            // Runs outside the try, so any failure to find the system folder still propagates.
            FindFolderResult systemFolder = systemFolderLookup.FindFolder(parentFolderType);
            var result = new FindFolderResult
            {
                Content = systemFolder.Content,
                ParentFolderId = systemFolder.FolderId
            };

            try
            {
                // The system folder's Content decides which service call searches for the name.
                result.FolderId = FindSubFolderId(systemFolder, name);
            }
            catch (FaultException exception)
            {
                // Only the not-found fault is turned into a result; any other fault is rethrown
                // with its original stack.
                if (!faultExceptionResolver.IsFolderWithNameNotFound(exception))
                {
                    throw;
                }

                // Guid.Empty tells the caller to create the folder, and ParentFolderId already
                // says where.
                result.FolderId = Guid.Empty;
            }

            return result;
        }

        private Guid FindSubFolderId(FindFolderResult systemFolder, string name)
        {
            var sanctionCase = caseServiceProvider.GetCaseService();

            if (systemFolder.Content == FolderContent.Media)
            {
                return sanctionCase.GetMediaSubFolderByName(systemFolder.FolderId, name).Id;
            }

            return sanctionCase.GetExhibitSubFolderByName(systemFolder.FolderId, name).Id;
        }
    }
}
