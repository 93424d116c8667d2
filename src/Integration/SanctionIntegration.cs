/*
 * Runs one send in a fixed order: it connects to the case, creates or finds every folder, sends
 * each transcript followed by its clips, then sends each exhibit. Before each folder, transcript
 * and exhibit it checks for cancellation and reports progress; clips are not counted as steps.
 * Counts and flags go into a send result created for each send. RunReportingErrors decides which
 * exceptions end the send quietly and which mark it fatal. ShowCasePath and the demo reuse the
 * same error handling and the same progress dialog.
 */
using System;
using System.Threading;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.Exceptions;
using ZalsaRen.Integration.Sanction.TaskWithProgress;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Runs a whole send: folders first, then each transcript with its clips, then the exhibits.
    /// Per-send state lives in fields, so one instance runs one send at a time.
    /// </summary>
    public class SanctionIntegration : ISanctionIntegration
    {
        private const int DemoStepCount = 50;

        private readonly ICaseServiceProvider caseServiceProvider;
        private readonly IClientNotifications clientNotifications;
        private readonly IExhibitSender exhibitSender;
        private readonly IMediaClipSender mediaClipSender;
        private readonly ISanctionFolderProvider sanctionFolderProvider;
        private readonly ISendResultFactory sendResultFactory;
        private readonly ITranscriptSender transcriptSender;
        /// <summary>
        /// This field and the three after it are reset at the start of every ExecuteSend.
        /// </summary>
        private IProgressHandler progressHandler;
        private ISendResult sendResult;
        private int itemCount;
        private int itemIndex;

        public SanctionIntegration(
            ISendResultFactory sendResultFactory,
            ICaseServiceProvider caseServiceProvider,
            IClientNotifications clientNotifications,
            ISanctionFolderProvider sanctionFolderProvider,
            ITranscriptSender transcriptSender,
            IMediaClipSender mediaClipSender,
            IExhibitSender exhibitSender)
        {
            this.sendResultFactory = sendResultFactory;
            this.caseServiceProvider = caseServiceProvider;
            this.clientNotifications = clientNotifications;
            this.sanctionFolderProvider = sanctionFolderProvider;
            this.transcriptSender = transcriptSender;
            this.mediaClipSender = mediaClipSender;
            this.exhibitSender = exhibitSender;
        }

        public ISendResult ExecuteSend(IProgressHandler progressHandler, ILinkedApplication linkedApplication, IMediaPaths mediaPaths, IFolders exhibitFolders, ITranscripts transcripts, IExhibits exhibits, ISendToSanctionCallbacks callbacks, IOptions options)
        {
            this.progressHandler = progressHandler;
            sendResult = sendResultFactory.Create();
            // Example: 2 folders, 1 transcript and 3 exhibits give 6 steps, reported as 1 of 6 up
            // to 6 of 6.
            itemCount = exhibitFolders.Count + transcripts.Count + exhibits.Count;
            itemIndex = 0;

            // When the first case call throws one of the quiet exceptions, the result shows
            // neither a fatal error nor a connection.
            sendResult.FatalError = !RunReportingErrors(() =>
                Send(linkedApplication, mediaPaths, exhibitFolders, transcripts, exhibits, callbacks, options));

            return sendResult;
        }

        public void ShowCasePath()
        {
            // A failed case call is handled as in a send: quietly for the known exceptions, with a
            // message for any other.
            RunReportingErrors(() =>
            {
                var sanctionCase = caseServiceProvider.GetCaseService();
                clientNotifications.AlertClient(string.Format(
                    "Case: {0}{1}File: {2}", sanctionCase.GetCaseName(), Environment.NewLine, sanctionCase.GetFileName()));
            });
        }

        public void ShowProgressDialogDemo()
        {
            using (var progressDialog = new ProgressDialog(clientNotifications))
            {
                progressDialog.Execute(new DemoTask());
            }
        }

        public void Dispose()
        {
            caseServiceProvider.Dispose();
        }

        /// <summary>
        /// Returns false after an unexpected exception, which the user is shown. A case that is
        /// not open, a missing installation and a failed connection end quietly, because the
        /// user was already told of them.
        /// </summary>
        private bool RunReportingErrors(Action action)
        {
            try
            {
                action();
            }
            catch (CaseNotOpenException)
            {
            }
            catch (SanctionNotInstalledException)
            {
            }
            catch (SanctionApplicationServiceConnectionException)
            {
            }
            catch (Exception exception)
            {
                clientNotifications.UnexpectedException(exception);
                return false;
            }

            return true;
        }

        private void Send(ILinkedApplication linkedApplication, IMediaPaths mediaPaths, IFolders exhibitFolders, ITranscripts transcripts, IExhibits exhibits, ISendToSanctionCallbacks callbacks, IOptions options)
        {
            // Connects before any item is sent; if this throws, DidConnectToCase stays false and
            // nothing is sent.
            caseServiceProvider.GetCaseService();
            sendResult.DidConnectToCase = true;

            // The exhibit and clip senders receive the callbacks as properties; the transcript
            // sender gets them as an argument.
            exhibitSender.Callbacks = callbacks;
            mediaClipSender.Callbacks = callbacks;

            for (int i = 0; i < exhibitFolders.Count; i++)
            {
                if (!ReportProgressUnlessCancelled("Folder: " + exhibitFolders[i].Name))
                {
                    // Cancelling leaves the remaining folders, transcripts and exhibits unsent;
                    // work already done stays in place.
                    return;
                }

                // The returned id is not kept; folders are created up front so they exist before
                // any exhibit is sent.
                sanctionFolderProvider.CreateOrLookupFolderId(exhibitFolders[i]);
            }

            for (int i = 0; i < transcripts.Count; i++)
            {
                if (!ReportProgressUnlessCancelled("Transcript: " + transcripts[i].Name))
                {
                    return;
                }

                SendTranscriptAndMediaClips(linkedApplication, mediaPaths, transcripts[i], callbacks, options);
            }

            for (int i = 0; i < exhibits.Count; i++)
            {
                if (!ReportProgressUnlessCancelled("Exhibit: " + exhibits[i].Name))
                {
                    return;
                }

                // The sender counts the exhibit's outcome into the shared sendResult.
                exhibitSender.SendExhibit(linkedApplication.Id, linkedApplication.Name, exhibits[i], options, sendResult);
            }
        }

        /// <summary>
        /// A transcript with clips must match one that has video; the clips are skipped when the
        /// transcript could not be sent.
        /// </summary>
        private void SendTranscriptAndMediaClips(ILinkedApplication linkedApplication, IMediaPaths mediaPaths, ITranscript transcript, ISendToSanctionCallbacks callbacks, IOptions options)
        {
            var mediaClips = transcript.MediaClips;
            // A null or empty clip list counts as no clips.
            bool hasMediaClips = mediaClips != null && mediaClips.Count > 0;

            Guid sanctionTranscriptId = transcriptSender.SendTranscript(
                linkedApplication.Id, transcript, mediaPaths, hasMediaClips, callbacks, sendResult);

            // An empty id means the transcript was not sent, so its clips have nothing to attach
            // to.
            if (!hasMediaClips || sanctionTranscriptId == Guid.Empty)
            {
                return;
            }

            for (int i = 0; i < mediaClips.Count; i++)
            {
                mediaClipSender.SendMediaClip(linkedApplication.Id, linkedApplication.Name, sanctionTranscriptId,
                    transcript, mediaClips[i], options, sendResult);
            }
        }

        /// <summary>
        /// Checked before each step, so a cancel takes effect before the next item and never during
        /// one.
        /// </summary>
        private bool ReportProgressUnlessCancelled(string message)
        {
            if (progressHandler.Cancelled)
            {
                sendResult.Cancelled = true;
                return false;
            }

            // The pre-increment makes the first reported step 1, not 0.
            progressHandler.ReportProgress(++itemIndex, itemCount, message);
            return true;
        }

        /// <summary>
        /// Steps through a fixed count so the progress dialog can be seen and cancelled.
        /// </summary>
        private class DemoTask : ITaskWithProgress
        {
            public object Execute(IProgressHandler progressHandler)
            {
                // At 100 ms a step, the 50 steps take about five seconds unless cancelled earlier.
                for (int step = 1; step <= DemoStepCount && !progressHandler.Cancelled; step++)
                {
                    progressHandler.ReportProgress(step, DemoStepCount, string.Format("Demo step {0} of {1}", step, DemoStepCount));
                    Thread.Sleep(100);
                }

                return null;
            }
        }
    }
}
