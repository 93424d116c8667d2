/*
 * Forwards the three Process members the launch code needs; Process caches MainWindowHandle, so
 * Refresh must come first to see a newly created window.
 */
using System;
using System.Diagnostics;

namespace ZalsaRen.Integration.Sanction.ProcessUtils
{
	public class ProcessWrapper : IProcess
	{
		private readonly Process innerProcess;

		public ProcessWrapper(Process innerProcess)
		{
			this.innerProcess = innerProcess;
		}

		public IntPtr MainWindowHandle
		{
			get { return innerProcess.MainWindowHandle; }
		}

		public void Refresh()
		{
			innerProcess.Refresh();
		}

		public bool WaitForInputIdle()
		{
			return innerProcess.WaitForInputIdle();
		}
	}
}
