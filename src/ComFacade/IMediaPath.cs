/*
 * A folder passed with each transcript as a place holding media, optionally together with its
 * subfolders.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IMediaPath
    {
        string Path { get; set; }

        bool IncludeSubFolders { get; set; }
    }
}
