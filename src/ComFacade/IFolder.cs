/*
 * A named folder and the system folder it is created or found under.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IFolder
    {
        string Name { get; set; }

        ParentFolderType ParentFolderType { get; set; }
    }
}
