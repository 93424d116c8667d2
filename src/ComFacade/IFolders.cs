/*
 * Folders a send creates or finds first, before any transcript or exhibit.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IFolders
    {
        int Count { get; }

        IFolder this[int index] { get; }

        void Add(IFolder item);
    }
}
