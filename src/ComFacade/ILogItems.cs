/*
 * Index-addressed list of error log entries, read by index up to Count.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ILogItems
    {
        int Count { get; }

        ILogItem this[int index] { get; }

        void Add(ILogItem item);
    }
}
