/*
 * Declares the COM-visible exhibit contract: its identity, name, folder, numbering, file and page
 * data, a duplicate-prompt flag, and a Clear operation.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    using System.Runtime.InteropServices;

    using SendToSanctionLibraryTypes = Sanction.ComFacade;

    [ComVisible(true)]
    public interface IExhibit
    {
        string Id { get; }

        string Name { get; set; }

        string Description { get; set; }

        IFolder Folder { get; set; }

        string ExhibitNumber { get; set; }

        string ExhibitNumberTrial { get; set; }

        string Filename  { get; set; }

        string BatesBegin { get; set; }

        string BatesEnd { get; set; }

        bool PromptOnDuplicate { get; set; }
        
        /// <summary>
        /// When this is non-null and has entries, the sender uploads each page's file name instead
        /// of Filename.
        /// </summary>
        SendToSanctionLibraryTypes.IExhibitPages Pages { get; set; }

        void Clear();
    }
}
