/*
 * Accumulates time for one named task: the inner Stopwatch is never reset, so each Start/Stop pair
 * adds to TotalMilliseconds.
 */
using System.Diagnostics;

namespace ZalsaRen.Integration.Sanction.PerfMon
{
	public class TaskStopwatch : ITaskStopwatch
	{
		private Stopwatch stopwatch;

		public TaskStopwatch(string name)
		{
			Name = name;
			stopwatch = new Stopwatch();
		}

		public string Name { get; private set; }

		public long TotalMilliseconds
		{
			get { return stopwatch.ElapsedMilliseconds; }
		}

		public void Start()
		{
			stopwatch.Start();
		}

		public void Stop()
		{
			stopwatch.Stop();
		}
	}
}
