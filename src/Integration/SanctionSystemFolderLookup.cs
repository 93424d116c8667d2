/*
 * Maps each parent folder type to a fixed Sanction system folder ID and the kind of content that
 * folder holds, without calling any service.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Simple lookup service for system folders in Sanction.
    /// </summary>
    public class SanctionSystemFolderLookup
    {
        /// <summary>
        /// Returns the folder ID and content type of a Sanction system folder when given the
        /// type of folder.
        /// </summary>
        public virtual FindFolderResult FindFolder(ParentFolderType parentFolderType)
        {
            // Media and Videos map to media folders, and every other listed type maps to an
            // exhibit folder. Any value not listed, including an undefined integer cast to the
            // enum, throws ArgumentException.
            switch (parentFolderType)
            {
                case ParentFolderType.Captures:
                    return CreateResult("F8666A28-D8C5-4555-8A68-2FD8DE38FF30", FolderContent.Exhibit);
                case ParentFolderType.Documents:
                    return CreateResult("027A632F-9B6A-4D59-8B54-90E64F2A2AED", FolderContent.Exhibit);
                case ParentFolderType.Exhibits:
                    return CreateResult("A9174042-4B78-4DE6-8D37-32EA725797F2", FolderContent.Exhibit);
                case ParentFolderType.Images:
                    return CreateResult("6EE3D279-69C3-4C5A-8E55-482FE830FBD4", FolderContent.Exhibit);
                case ParentFolderType.Media:
                    return CreateResult("597c7312-8f49-4893-b832-d31bfbae79cd", FolderContent.Media);
                case ParentFolderType.TextClips:
                    return CreateResult("D9CDEBA0-B5C7-4E4B-B148-AC9143F8F822", FolderContent.Exhibit);
                case ParentFolderType.Timelines:
                    return CreateResult("7c0ba926-51fb-496a-8a8b-4c440b50954f", FolderContent.Exhibit);
                case ParentFolderType.VideoStills:
                    return CreateResult("A312BF61-01DE-4F45-89B7-1EB7C6235E41", FolderContent.Exhibit);
                case ParentFolderType.Videos:
                    return CreateResult("7053e31a-90c6-47a9-97fc-9358c83e630c", FolderContent.Media);
                default:
                    throw new ArgumentException("parentFolderType");
            }
        }

        private FindFolderResult CreateResult(string folderId, FolderContent content)
        {
            // The Guid constructor parses the hex text regardless of letter case, so the mixed
            // casing of the literals gives the same kind of result. ParentFolderId is always
            // Guid.Empty here.
            return new FindFolderResult
            {
                FolderId = new Guid(folderId),
                Content = content,
                ParentFolderId = Guid.Empty
            };
        }
    }
}
