// Stand-in for the desktop case application, which can't be had here: a console program that
// holds one case in memory and serves the operations the library calls, printing a line per call.
//   /Embedding   how the library starts it; it exits once 30 s pass with no call
//   /Register    writes its own path where the library looks for the application, then exits
//   --no-case    no case is open
//   --case PATH  the case's file path (default: a path in the temp folder; nothing is written)
// The port comes from STANDIN_PORT (default 8730).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;

namespace CaseApplication
{
    public static class Program
    {
        public const string AppPathsKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Sanction.exe";

        private static readonly TimeSpan EmbeddingIdleTime = TimeSpan.FromSeconds(30);

        public static int Main(string[] args)
        {
            if (args.Contains("/Register"))
            {
                Registry.SetValue(AppPathsKey, string.Empty, Assembly.GetEntryAssembly().Location);
                Console.WriteLine("Registered {0}", Assembly.GetEntryAssembly().Location);
                return 0;
            }

            int caseArgument = Array.IndexOf(args, "--case");
            string casePath = caseArgument >= 0 && caseArgument + 1 < args.Length
                ? args[caseArgument + 1]
                : Path.Combine(Path.GetTempPath(), "Stand-in case.case");
            var standInCase = new StandInCase(casePath, !args.Contains("--no-case"), Console.Out);
            bool embedding = args.Contains("/Embedding");

            using (StandInHost.Open(standInCase, StandInTransport.Port))
            {
                Console.WriteLine("Case application stand-in listening on port {0}", StandInTransport.Port);
                while (!embedding || DateTime.UtcNow - standInCase.LastCallTime < EmbeddingIdleTime)
                {
                    Thread.Sleep(1000);
                }
            }

            return 0;
        }
    }
}
