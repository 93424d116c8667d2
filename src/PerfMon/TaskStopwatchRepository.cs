/*
 * Hands out named stopwatches, creating one the first time a name is asked for. The list keeps
 * creation order for index access and the report, and the dictionary gives lookup by name. Both
 * are filled together, so Count and the indexes cover every name handed out, and the name indexer
 * never returns null.
 */
using System.Collections.Generic;

namespace ZalsaRen.Integration.Sanction.PerfMon
{
	public class TaskStopwatchRepository : ITaskStopwatchRepository
	{
		private readonly List<ITaskStopwatch> taskStopwatchCollection;

		private readonly Dictionary<string, ITaskStopwatch> taskStopwatchDictionary;

		public TaskStopwatchRepository()
		{
			taskStopwatchCollection = new List<ITaskStopwatch>();
			taskStopwatchDictionary = new Dictionary<string, ITaskStopwatch>();
		}

		public int Count
		{
			get { return taskStopwatchCollection.Count; }
		}

		public ITaskStopwatch this[int index]
		{
			get { return taskStopwatchCollection[index]; }
		}

		public ITaskStopwatch this[string name]
		{
			get
			{
				ITaskStopwatch headerTimer;
				if (taskStopwatchDictionary.TryGetValue(name, out headerTimer))
				{
					return headerTimer;
				}

				headerTimer = new TaskStopwatch(name);
				taskStopwatchCollection.Add(headerTimer);
				taskStopwatchDictionary.Add(name, headerTimer);

				return headerTimer;
			}
		}
	}
}
