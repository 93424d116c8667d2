/*
 * Outcome of one send: whether the case was reached, and whether the user cancelled or an
 * unexpected error ended the send. For exhibits, transcripts and clips it counts the items added,
 * already present or failed. ErrorLog collects message and details entries and can be saved.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ISendResult
    {
        bool Cancelled { get; set; }

        bool DidConnectToCase { get; set; }

        bool FatalError { get; set; }

        int ExhibitsAdded { get; set; }

        int ExhibitsError { get; set; }

        int ExhibitsExisting { get; set; }

        int TranscriptsAdded { get; set; }

        int TranscriptsError { get; set; }

        int TranscriptsExisting { get; set; }

        int MediaClipsAdded { get; set; }

        int MediaClipsError { get; set; }

        int MediaClipsExisting { get; set; }

        ILog ErrorLog { get; }
    }
}
