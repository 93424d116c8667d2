/*
 * Value type giving a found folder's id, whether it holds media or exhibits, and its parent folder
 * id.
 */
using System;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public enum FolderContent
    {
        Media,
        Exhibit
    }

    public struct FindFolderResult
    {
        public Guid FolderId;
        public FolderContent Content;
        public Guid ParentFolderId;
    }
}
