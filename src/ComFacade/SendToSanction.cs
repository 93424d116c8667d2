/*
 * The entry point a calling application creates. The constructor takes a reference on the shared
 * container, resolves a dependency factory and builds the collections the caller fills. Send runs
 * the actual work as a task under a progress dialog. Each operation creates its integration
 * objects from the factory and releases them in a finally block, so they are released even when
 * the work throws. Dispose gives the container reference back.
 */
using System;
using System.Runtime.InteropServices;
using ZalsaRen.Integration.Sanction.Integration;
using ZalsaRen.Integration.Sanction.IoC;
using ZalsaRen.Integration.Sanction.TaskWithProgress;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    /// <summary>
    /// The class a calling application creates. It holds one reference to the shared container
    /// until it is disposed.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SendToSanction : ISendToSanction
    {
        /// <summary>
        /// Resolved once in the constructor and used to create and release every per-call object.
        /// </summary>
        private readonly ISendToSanctionDependencyFactory dependencyFactory;
        /// <summary>
        /// Set on the first Dispose call.
        /// </summary>
        private bool disposed;

        public SendToSanction()
        {
            // Must come before Resolve, which reads the holder's instance.
            WindsorContainerHolder.CreateInstance();
            dependencyFactory = WindsorContainerHolder.Instance.Resolve<ISendToSanctionDependencyFactory>();

            // The collections are created once and never cleared, so items added before one Send
            // are sent again by a later Send on the same object.
            LinkedApplication = dependencyFactory.CreateLinkedApplication();
            MediaPaths = dependencyFactory.CreateMediaPaths();
            Folders = dependencyFactory.CreateFolders();
            Transcripts = dependencyFactory.CreateTranscripts();
            Exhibits = dependencyFactory.CreateExhibits();
            Options = dependencyFactory.CreateOptions();
        }

        public ILinkedApplication LinkedApplication { get; private set; }

        public IMediaPaths MediaPaths { get; private set; }

        public IFolders Folders { get; private set; }

        public ITranscripts Transcripts { get; private set; }

        public IExhibits Exhibits { get; private set; }

        public IOptions Options { get; private set; }

        /// <summary>
        /// Creates a fresh integration object and notification object for every call and releases
        /// both afterwards, whether the send returns or throws.
        /// </summary>
        public ISendResult Send(ISendToSanctionCallbacks callbacks)
        {
            var sanctionIntegration = dependencyFactory.CreateSanctionIntegration();
            var clientNotifications = dependencyFactory.CreateClientNotifications();
            try
            {
                using (var progressDialog = new ProgressDialog(clientNotifications))
                {
                    // The dialog returns the task's result as an object; the cast holds because
                    // SendTask returns what ExecuteSend gives, which is an ISendResult.
                    return (ISendResult) progressDialog.Execute(new SendTask(this, sanctionIntegration, callbacks));
                }
            }
            finally
            {
                dependencyFactory.Release(clientNotifications);
                dependencyFactory.Release(sanctionIntegration);
            }
        }

        public void ShowCasePath()
        {
            // Uses its own integration object, released after the call, independent of any earlier
            // Send.
            RunSanctionIntegration(sanctionIntegration => sanctionIntegration.ShowCasePath());
        }

        public void ShowProgressDialogDemo()
        {
            RunSanctionIntegration(sanctionIntegration => sanctionIntegration.ShowProgressDialogDemo());
        }

        public void SavePerformanceReport()
        {
            // Released in the finally block even when writing the report fails.
            var reportGenerator = dependencyFactory.CreatePerformanceReportGenerator();
            try
            {
                reportGenerator.GenerateReportAndSaveToDesktop();
            }
            finally
            {
                dependencyFactory.Release(reportGenerator);
            }
        }

        /// <summary>
        /// Releases the container reference once; later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                WindsorContainerHolder.DisposeInstance();
            }
        }

        /// <summary>
        /// Shared create, run and release pattern for the operations that need only an integration
        /// object.
        /// </summary>
        private void RunSanctionIntegration(Action<ISanctionIntegration> action)
        {
            var sanctionIntegration = dependencyFactory.CreateSanctionIntegration();
            try
            {
                action(sanctionIntegration);
            }
            finally
            {
                dependencyFactory.Release(sanctionIntegration);
            }
        }

        /// <summary>
        /// Binds the facade, one integration object and the callbacks, so the progress dialog can
        /// run the send as a task.
        /// </summary>
        private class SendTask : ITaskWithProgress
        {
            private readonly ISendToSanctionCallbacks callbacks;
            private readonly SendToSanction owner;
            private readonly ISanctionIntegration sanctionIntegration;

            public SendTask(SendToSanction owner, ISanctionIntegration sanctionIntegration, ISendToSanctionCallbacks callbacks)
            {
                this.owner = owner;
                this.sanctionIntegration = sanctionIntegration;
                this.callbacks = callbacks;
            }

            public object Execute(IProgressHandler progressHandler)
            {
                // Reads the owner's collections when the task runs, so it sends whatever they hold
                // at that moment.
                return sanctionIntegration.ExecuteSend(progressHandler, owner.LinkedApplication, owner.MediaPaths,
                    owner.Folders, owner.Transcripts, owner.Exhibits, callbacks, owner.Options);
            }
        }
    }
}
