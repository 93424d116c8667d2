/*
 * Mutable tally of one send: flags for cancellation, case connection and fatal error, plus added,
 * error and existing counts for exhibits, transcripts and media clips, and an error log fixed at
 * construction.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class SendResult : ISendResult
    {
        public SendResult(ILog errorLog)
        {
            ErrorLog = errorLog;
            // The flags are cleared explicitly here, while the counters rely on int fields
            // starting at zero.
            DidConnectToCase = false;
            Cancelled = false;
            FatalError = false;
        }

        public bool Cancelled { get; set; }
        public bool DidConnectToCase { get; set; }
        public bool FatalError { get; set; }

        public int ExhibitsAdded { get; set; }
        public int ExhibitsError { get; set; }
        public int ExhibitsExisting { get; set; }

        public int TranscriptsAdded { get; set; }
        public int TranscriptsError { get; set; }
        public int TranscriptsExisting { get; set; }

        public int MediaClipsAdded { get; set; }
        public int MediaClipsError { get; set; }
        public int MediaClipsExisting { get; set; }

        /// <summary>
        /// Only the constructor assigns this, so it stays the log instance that was passed in.
        /// </summary>
        public ILog ErrorLog { get; private set; }
    }
}
