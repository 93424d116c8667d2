/*
 * Wraps a started process: its main window handle, refreshing, and waiting until it is input-idle.
 */
using System;

namespace ZalsaRen.Integration.Sanction.ProcessUtils
{
    public interface IProcess
    {
        IntPtr MainWindowHandle { get; }

        void Refresh();

        bool WaitForInputIdle();
    }
}
