/*
 * List of media folders passed unchanged with every transcript of a send.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IMediaPaths
    {
        int Count { get; }

        IMediaPath this[int index] { get; }

        void Add(IMediaPath item);
    }
}
