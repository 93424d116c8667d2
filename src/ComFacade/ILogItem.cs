/*
 * One error log entry: a short message and its details.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ILogItem
    {
        string Message { get; }

        string Details { get; }
    }
}
