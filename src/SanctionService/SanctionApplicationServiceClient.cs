/*
 * Connects to the application service over a named pipe and launches the application when nothing
 * answers. The first channel attempt comes from the base class; on EndpointNotFoundException the
 * executable path is read from the registry, the process is started, and the code waits for input
 * idle and a main window. It then retries the channel until ConnectionTimeout runs out. Failures
 * reach the caller as either a not-installed or a connection exception, with unexpected errors
 * wrapped in the latter.
 */
using ZalsaRen.Integration.Sanction.Exceptions;
using ZalsaRen.Integration.Sanction.ProcessUtils;
using ZalsaRen.Integration.Sanction.RegistryUtils;
using ZalsaRen.Integration.Sanction.SanctionApplicationService;
using System;
using System.ServiceModel;
using System.Threading;

namespace ZalsaRen.Integration.Sanction.SanctionService
{
	public class SanctionApplicationServiceClient : SanctionServiceClient<IApplicationService>, ISanctionApplicationServiceClient
	{
		private readonly IProcessFactory processFactory;

		private readonly IRegistry registry;

		public SanctionApplicationServiceClient(ISanctionChannelFactory<IApplicationService> channelFactory, IRegistry registry, IProcessFactory processFactory)
			: base(channelFactory)
		{
			this.registry = registry;
			this.processFactory = processFactory;
			// Bounds only the retry loop after a launch, in seconds; each attempt still uses the
			// inherited Timeout.
			ConnectionTimeout = 60; // 60 Seconds
		}

		public int ConnectionTimeout { get; set; }

		public override string EndpointUrl
		{
			get { return "net.pipe://localhost/SanctionServices"; }
		}

		/// <summary>
		/// Only EndpointNotFoundException leads to a launch; other exceptions from CreateChannel
		/// propagate unchanged.
		/// </summary>
		protected override IApplicationService ConnectToService()
		{
			try
			{
				return CreateChannel();
			}
			catch (EndpointNotFoundException)
			{
				return StartSanctionAndConnectToApplicationService();
			}
		}

		private IApplicationService AttemptToCreateChannelUntilTimeout()
		{
			// With the default 60, attempts stop once 60 seconds have passed since this line; each
			// failure is followed by a 100 ms pause, so there are no more than about 600 tries.
			var end = DateTime.UtcNow.AddSeconds(ConnectionTimeout);

			while (DateTime.UtcNow < end)
			{
				// Exception types other than EndpointNotFoundException leave the loop at once and
				// are wrapped by the caller.
				try
				{
					return CreateChannel();
				}
				catch (EndpointNotFoundException) { }
				PauseFor100Milliseconds();
			}

			throw new SanctionApplicationServiceConnectionException("Could not connect to the Sanction Application Service within the allotted timeout.");
		}

		private string GetSanctionExePath()
		{
			const string keyName = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Sanction.exe";
			// The empty value name selects the key's default value. A missing key yields null and
			// a missing value the empty default, and the caller treats both as not installed.
			const string valueName = @"";

			return registry.ReadString(keyName, valueName, string.Empty);
		}

		private void PauseFor100Milliseconds()
		{
			Thread.Sleep(TimeSpan.FromMilliseconds(100));
		}

		private IApplicationService StartSanctionAndConnectToApplicationService()
		{
			try
			{
				StartSanctionProcessAndWaitForMainWindow();

				return AttemptToCreateChannelUntilTimeout();
			}
			catch (SanctionApplicationServiceConnectionException)
			{
				throw;
			}
			catch (SanctionNotInstalledException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new SanctionApplicationServiceConnectionException(
					"An unexpected exception occurred while connecting to the Sanction Application Service.\r\n\r\nMessage: " + ex.Message, ex);
			}
		}

		private IProcess StartSanctionProcess(string path)
		{
			return processFactory.StartProcess(path, "/Embedding");
		}

		private void StartSanctionProcessAndWaitForMainWindow()
		{
			string sanctionExePath = GetSanctionExePath();

			if (string.IsNullOrWhiteSpace(sanctionExePath))
				throw new SanctionNotInstalledException();

			var sanctionProcess = StartSanctionProcess(sanctionExePath);
			WaitForProcessMainWindow(sanctionProcess);
		}

		private void WaitForProcessMainWindow(IProcess sanctionProcess)
		{
			// The parameterless WaitForInputIdle waits with no time limit, and its result is
			// ignored.
			sanctionProcess.WaitForInputIdle();

			// Polls up to 100 times at 100 ms, about 10 seconds, for a main window, with Refresh
			// dropping the cached handle. If none appears the loop just ends, and the connection
			// retries follow anyway.
			for (int i = 0; sanctionProcess.MainWindowHandle == IntPtr.Zero && i < 100; i++)
			{
				sanctionProcess.Refresh();
				PauseFor100Milliseconds();
			}
		}
	}
}
