/*
 * Starts a process with the given file and argument string and wraps it as IProcess.
 */
using System.Diagnostics;

namespace ZalsaRen.Integration.Sanction.ProcessUtils
{
	public class ProcessWrapperFactory : IProcessFactory
	{
		public IProcess StartProcess(string filename, string arguments)
		{
			return new ProcessWrapper(Process.Start(filename, arguments));
		}
	}
}
