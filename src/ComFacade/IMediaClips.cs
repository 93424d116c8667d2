/*
 * Index-addressed list of a transcript's clips; a null or empty list means none are sent.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IMediaClips
    {
        int Count { get; }

        IMediaClip this[int index] { get; }

        void Add(IMediaClip item);
    }
}
