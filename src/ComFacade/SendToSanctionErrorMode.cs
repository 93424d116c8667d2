using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// ContinueOnError and Continue are other names of LogErrors: a failed item is counted and
    /// logged and the send goes on. StopOnError ends the send at the first failed exhibit or media
    /// clip; a failed transcript is counted and logged in either mode.
    /// </summary>
    [ComVisible(true)]
    public enum SendToSanctionErrorMode
    {
        LogErrors = 0,
        ContinueOnError = LogErrors,
        Continue = LogErrors,
        StopOnError = 1
    }
}
