using System;
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// What the calling application fills and sends; Dispose when done with it.
    /// </summary>
    [ComVisible(true)]
    public interface ISendToSanction : IDisposable
    {
        ILinkedApplication LinkedApplication { get; }

        IMediaPaths MediaPaths { get; }

        IFolders Folders { get; }

        ITranscripts Transcripts { get; }

        IExhibits Exhibits { get; }

        IOptions Options { get; }

        /// <summary>
        /// Sends the folders, transcripts with their clips, and exhibits into the open case while a
        /// progress dialog shows.
        /// </summary>
        ISendResult Send(ISendToSanctionCallbacks callbacks);

        void ShowCasePath();

        void ShowProgressDialogDemo();

        /// <summary>
        /// Writes the time spent in each case-service call to a report on the desktop.
        /// </summary>
        void SavePerformanceReport();
    }
}
