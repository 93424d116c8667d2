/*
 * Asked during a send whether an item found to be a duplicate should still be added; returning
 * false skips it.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ISendToSanctionCallbacks
    {
        bool ShouldAddDuplicateExhibit(IExhibit exhibit);

        bool ShouldAddDuplicateMediaClip(ITranscript transcript, IMediaClip mediaClip);

        bool ShouldAddDuplicateTranscript(ITranscript transcript);
    }
}
