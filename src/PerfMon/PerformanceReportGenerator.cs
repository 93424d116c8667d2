/*
 * Writes a plain-text timing report to the current user's desktop. GenerateReportAndSaveToDesktop
 * builds the text from the stopwatch repository, in the order the stopwatches were first
 * requested, then writes it with File.WriteAllText, which replaces any earlier report of the same
 * name.
 */
using System;
using System.Text;
using System.IO;

namespace ZalsaRen.Integration.Sanction.PerfMon
{
	public class PerformanceReportGenerator : IPerformanceReportGenerator
	{
		private const string ReportFilename = "SendToSanctionPerformanceReport.txt";

		private readonly ITaskStopwatchRepository stopwatchRepository;

		public PerformanceReportGenerator(ITaskStopwatchRepository stopwatchRepository)
		{
			this.stopwatchRepository = stopwatchRepository;
		}

		public void GenerateReportAndSaveToDesktop()
		{
			string report = GenerateReport();
			string filename = GetReportFilename();

			SaveReport(report, filename);
		}

		/// <summary>
		/// An empty repository gives an empty string. A stopwatch named AddExhibit at 1234 ms gives
		/// a Timer: line, then a tab and AddExhibit: 1234 (ms); times are read now, so a running
		/// stopwatch reports its total so far.
		/// </summary>
		private string GenerateReport()
		{
			var output = new StringBuilder();

			for (int i = 0; i < stopwatchRepository.Count; i++)
			{
				output.AppendLine("Timer:");
				output.Append("\t");
				output.AppendLine(string.Format("{0}: {1} (ms)", stopwatchRepository[i].Name, stopwatchRepository[i].TotalMilliseconds));
			}

			return output.ToString();
		}

		private string GetReportFilename()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), ReportFilename);
		}

		private void SaveReport(string report, string filename)
		{
			File.WriteAllText(filename, report);
		}
	}
}
