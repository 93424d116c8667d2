/*
 * Takes step counts and messages; senders read Cancelled before each step and stop when it is
 * true.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface IProgressHandler
    {
        void ReportProgress(int current, int total, string message);

        bool Cancelled { get; }
    }
}
