/*
 * Sets up the world each test runs in. It creates a temp folder, a StandInCase whose file is in
 * that folder and served by StandInHost on a free loopback port, and the StandInTransport. It also
 * registers RecordedNotifications as the default IClientNotifications in the shared container.
 * Send wraps ISanctionIntegration.ExecuteSend and fills in defaults for every part not passed.
 * Dispose closes the host and disposes the shared container. Because the container and
 * STANDIN_PORT are process-wide, the assembly attribute turns off parallel test runs. Progress and
 * Callbacks are simple handlers that tests pass in and inspect afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using CaseApplication;
using Example;
using Castle.MicroKernel.Registration;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.Integration;
using ZalsaRen.Integration.Sanction.IoC;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZalsaRen.Integration.Sanction.Tests
{
    /// <summary>
    /// The library's container with the tcp transport and recorded notifications, talking to a
    /// stand-in case hosted in this process on a free port (no host when hosted is false).
    /// </summary>
    public sealed class StandInSession : IDisposable
    {
        public readonly StandInCase Case;
        public readonly RecordedNotifications Notifications = new RecordedNotifications();
        /// <summary>
        /// Each session gets a new directory under the temp path, named by a fresh Guid, so
        /// sessions never share files.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly ServiceHost host;

        public StandInSession(bool hosted = true)
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so the host
            // can bind that port, and the port is published in the STANDIN_PORT environment
            // variable.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("STANDIN_PORT", port.ToString());

            Case = new StandInCase(Path.Combine(Folder, "Test case.case"), true, TextWriter.Null);
            if (hosted)
            {
                // When hosted is false, host stays null, and Dispose checks for that.
                host = StandInHost.Open(Case, port);
            }

            StandInTransport.Install();
            // IsDefault makes the recorded notifications win over any other IClientNotifications
            // registration.
            WindsorContainerHolder.Instance.Register(Component.For<IClientNotifications>().Instance(Notifications).IsDefault());
        }

        public T Resolve<T>()
        {
            return WindsorContainerHolder.Instance.Resolve<T>();
        }

        /// <summary>
        /// Writes a small file into the session's folder and returns its path.
        /// </summary>
        public string File(string name)
        {
            // Writes the name itself as the content, so every file exists and is non-empty. An
            // existing file is overwritten.
            string path = Path.Combine(Folder, name);
            System.IO.File.WriteAllText(path, name);
            return path;
        }

        /// <summary>
        /// An exhibit of one file, named after its id, in a folder under the Exhibits system folder.
        /// </summary>
        public static Exhibit OneFileExhibit(string id, string fileName)
        {
            return new Exhibit
            {
                Id = id, Name = id, Filename = fileName,
                Folder = new Folder { Name = "Sent", ParentFolderType = ParentFolderType.Exhibits }
            };
        }

        /// <summary>
        /// Nulls become empty collections and default Options, Callbacks and Progress, so a test
        /// passes only the parts it checks. The linked application is always id "app", named Tests.
        /// </summary>
        public ISendResult Send(IExhibits exhibits, ITranscripts transcripts = null, IMediaPaths mediaPaths = null,
            IOptions options = null, ISendToSanctionCallbacks callbacks = null, IFolders folders = null, IProgressHandler progressHandler = null)
        {
            var sanctionIntegration = Resolve<ISanctionIntegration>();
            try
            {
                return sanctionIntegration.ExecuteSend(progressHandler ?? new Progress(), new LinkedApplication { Id = "app", Name = "Tests" },
                    mediaPaths ?? new MediaPaths(), folders ?? new Folders(), transcripts ?? new Transcripts(), exhibits ?? new Exhibits(),
                    callbacks ?? new Callbacks(), options ?? new Options());
            }
            finally
            {
                // Hands the resolved integration back to the container even when ExecuteSend
                // throws.
                WindsorContainerHolder.Instance.Release(sanctionIntegration);
            }
        }

        public void Dispose()
        {
            if (host != null)
            {
                host.Close();
            }

            WindsorContainerHolder.DisposeInstance();
        }
    }

    /// <summary>
    /// Records each notification as text in Told, in call order. ConfirmCancel and
    /// CaseNotOpenShouldRetry both return Answer, which is false unless a test sets it.
    /// </summary>
    public class RecordedNotifications : IClientNotifications
    {
        public readonly List<string> Told = new List<string>();
        public bool Answer;

        public void AlertClient(string message) { Told.Add(message); }
        public void UnexpectedException(Exception exception) { Told.Add("Unexpected: " + exception); }
        public void SanctionNotInstalled() { Told.Add("Not installed"); }
        public bool ConfirmCancel() { Told.Add("Confirm cancel"); return Answer; }
        public bool CaseNotOpenShouldRetry() { Told.Add("Case not open"); return Answer; }
    }

    public class Progress : IProgressHandler
    {
        public readonly List<string> Reports = new List<string>();
        public int CancelAfter = int.MaxValue;

        /// <summary>
        /// Turns true once Reports reaches CancelAfter; with CancelAfter 3, that is after the third
        /// report. The default int.MaxValue never cancels in practice.
        /// </summary>
        public bool Cancelled { get { return Reports.Count >= CancelAfter; } }
        public void ReportProgress(int current, int total, string message) { Reports.Add(current + "/" + total + " " + message); }
    }

    /// <summary>
    /// All three duplicate questions return Answer. The exhibit error notify records the exhibit
    /// name and error, then hands HandleErrorInternally back through the out parameter.
    /// </summary>
    public class Callbacks : ISendToSanctionCallbacks2
    {
        public bool Answer;
        public bool HandleErrorInternally;
        public readonly List<string> Errors = new List<string>();

        public bool ShouldAddDuplicateExhibit(IExhibit exhibit) { return Answer; }
        public bool ShouldAddDuplicateMediaClip(ITranscript transcript, IMediaClip mediaClip) { return Answer; }
        public bool ShouldAddDuplicateTranscript(ITranscript transcript) { return Answer; }

        public void AddExhbitErrorNotify(IExhibit exhibit, AddExhibitError error, string message, out bool handleErrorInternally)
        {
            Errors.Add(exhibit.Name + ": " + error);
            handleErrorInternally = HandleErrorInternally;
        }
    }
}
