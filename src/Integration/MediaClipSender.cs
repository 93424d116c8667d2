/*
 * Sends one client media clip to an open Sanction case as a clip on a transcript that was already
 * sent, and tallies the outcome in the caller's send result. Each SendMediaClip call first stores
 * its arguments and a freshly fetched case service in fields that the private helpers read, so the
 * instance holds per-call state. It detects an earlier send by looking up an application link, and
 * lets the clip's PromptOnDuplicate flag and Callbacks decide whether to send again. It rejects
 * clips without time codes, adds the clip, links only first-time clips, and pushes field changes
 * back only when the entity updater reports one. Options.ErrorMode decides whether failures are
 * counted and logged or rethrown.
 */
using System;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.GuidUtils;
using ZalsaRen.Integration.Sanction.SanctionCaseService;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public class MediaClipSender : IMediaClipSender
    {
        private readonly ICaseServiceProvider caseServiceProver;
        private readonly IFaultExceptionResolver faultExceptionResolver;
        private readonly ILogItemFactory logItemFactory;
        private readonly MediaClipEntityUpdater mediaClipEntityUpdater;
        private readonly IStackTraceProvider stackTraceProvider;
        private readonly ITextToGuidConverter textToGuidConverter;
        /// <summary>
        /// Initialize overwrites these fields at the start of every SendMediaClip call.
        /// </summary>
        private IOptions options;
        private Guid clientAppId;
        private String clientAppName;
        private IMediaClip clientMediaClip;
        private Guid clientMediaClipId;
        private ISanctionCaseService sanctionCase;
        private Guid sanctionTranscriptId;
        private ITranscript clientTranscript;

        public MediaClipSender(
            ICaseServiceProvider caseServiceProver,
            ITextToGuidConverter textToGuidConverter,
            IFaultExceptionResolver faultExceptionResolver,
            MediaClipEntityUpdater mediaClipEntityUpdater,
            ILogItemFactory logItemFactory,
            IStackTraceProvider stackTraceProvider)
        {
            this.caseServiceProver = caseServiceProver;
            this.textToGuidConverter = textToGuidConverter;
            this.faultExceptionResolver = faultExceptionResolver;
            this.mediaClipEntityUpdater = mediaClipEntityUpdater;
            this.logItemFactory = logItemFactory;
            this.stackTraceProvider = stackTraceProvider;
        }

        #region IMediaClipSender Members

        /// <summary>
        /// Consulted only when a clip was sent before and its PromptOnDuplicate flag is set.
        /// </summary>
        public ISendToSanctionCallbacks Callbacks { get; set; }

        /// <summary>
        /// Sends a media clip to Sanction
        /// </summary>
        /// <param name="appId">Application GUID</param>
        /// <param name="appName">Application Name</param>
        /// <param name="sanctionTranscriptId">Sanction Transcript GUID. The transcript must
        /// be sent to Sanction before its media clips can be added.</param>
        /// <param name="mediaClip">Media Clip Info</param>
        /// <param name="options">Options for sending to Sanction</param>
        /// <param name="sendResult">Results of sending to Sanction</param>
        /// <returns>A GUID, which is the ID of the new media clip in a Sanction case.</returns>
        public Guid SendMediaClip(
            string appId,
            string appName,
            Guid sanctionTranscriptId,
            ITranscript transcript,
            IMediaClip mediaClip,
            IOptions options,
            ISendResult sendResult)
        {
            // Runs outside the try block, so a failure while getting the case service, such as
            // CaseNotOpenException, reaches the caller whatever the error mode.
            Initialize(appId, appName, sanctionTranscriptId, transcript, mediaClip, options);

            var sanctionMediaClipId = Guid.Empty;

            // Also outside the try block: only an ItemNotFound fault turns into false, and any
            // other fault reaches the caller regardless of error mode.
            var mediaClipPreviouslySent = MediaClipPreviouslySent();

            // A duplicate is skipped and counted as existing when prompting is off, or when
            // prompting is on and the callback declines. A confirmed duplicate carries on and is
            // added again.
            if (mediaClipPreviouslySent && DoNotSendDuplicateMediaClip())
            {
                sendResult.MediaClipsExisting++;
                return Guid.Empty;
            }

            try
            {
                // The clip counts as lacking video only when both time codes are -1. For example,
                // start 1500 with end -1 does not take this branch.
                if (MediaClipDoesNotHaveVideo(mediaClip))
                {
                    switch (options.ErrorMode)
                    {
                        // In Continue mode the clip is counted as an error and logged, nothing is
                        // added, and Guid.Empty is returned.
                        case SendToSanctionErrorMode.Continue:
                            {
                                sendResult.MediaClipsError++;
                                var errorMessage = String.Format(
                                    "Transcript: {0}; Media Clip: {1}",
                                    transcript.Name,
                                    GetMediaClipSourceText(mediaClip));
                                var errorLogItem = logItemFactory.Create(
                                    "Media clip requires synchronized video",
                                    errorMessage);
                                sendResult.ErrorLog.Items.Add(errorLogItem);
                                break;
                            }
                        default:
                            // Thrown inside the try block, so the catch below receives it. The
                            // mode is not Continue there either, so it is rethrown to the caller.
                            throw new Exception(string.Format(
                                "Media clip requires synchronized video. Transcript: {0}; Media Clip: {1}",
                                transcript.Name,
                                GetMediaClipSourceText(mediaClip)));
                    }
                }
                else
                {
                    var sanctionMediaClip = AddTranscriptMediaClip(sanctionTranscriptId);
                    sanctionMediaClipId = sanctionMediaClip.Id;

                    // A clip sent before already has its application link, so only first-time
                    // clips get one.
                    if (!mediaClipPreviouslySent)
                    {
                        AddApplicationLink(sanctionMediaClip);
                    }

                    // Runs after the add, so the new entity receives the clip's description,
                    // exhibit numbers and time codes.
                    UpdateSanctionMediaClip(sanctionMediaClip);

                    sendResult.MediaClipsAdded++;
                }
            }
            catch (Exception e)
            {
                // Receives failures from the add, link and update steps, and the exception raised
                // by the video check.
                switch (options.ErrorMode)
                {
                    case SendToSanctionErrorMode.Continue:
                        {
                            sendResult.MediaClipsError++;
                            var errorMessage = String.Format(
                                "Transcript: {0}; Media Clip: {1}; Error: {2}; Stack Trace: {3}",
                                transcript.Name,
                                GetMediaClipSourceText(mediaClip),
                                e.Message,
                                stackTraceProvider.GetStackTrace(e));
                            var errorLogItem = logItemFactory.Create(
                                "Could not add media clip",
                                errorMessage);
                            sendResult.ErrorLog.Items.Add(errorLogItem);
                            // Reset because the add may have succeeded before a later step failed.
                            // Continue mode therefore returns Guid.Empty rather than the new
                            // clip's ID.
                            sanctionMediaClipId = Guid.Empty;
                            break;
                        }
                    default:
                        throw;
                }
            }

            return sanctionMediaClipId;
        }

        #endregion

        private void AddApplicationLink(MediaClipEntity sanctionMediaClip)
        {
            sanctionCase.AddApplicationLink(clientAppId, clientMediaClipId, sanctionMediaClip.Id);
        }

        private MediaClipEntity AddTranscriptMediaClip(Guid sanctionTranscriptId)
        {
            // Passes null as the second argument, followed by the stored clip's page and line
            // range.
            return sanctionCase.AddTranscriptMediaClip(
                sanctionTranscriptId,
                null,
                clientMediaClip.StartPage,
                clientMediaClip.StartLine,
                clientMediaClip.EndPage,
                clientMediaClip.EndLine);
        }

        private bool ConfirmDuplicateMediaClip()
        {
            return Callbacks.ShouldAddDuplicateMediaClip(clientTranscript, clientMediaClip);
        }

        private Guid ConvertToGuid(string text)
        {
            return textToGuidConverter.ConvertToGuid(text);
        }

        private bool DoNotSendDuplicateMediaClip()
        {
            // Short-circuits, so the callback is never asked when PromptOnDuplicate is false.
            return !PromptOnDuplicateMediaClip() || !ConfirmDuplicateMediaClip();
        }

        private ApplicationLinkEntity GetApplicationLinkForMediaClip()
        {
            // Returns normally when a link exists for this application and clip ID. Absence shows
            // up as a FaultException, which MediaClipPreviouslySent inspects.
            return sanctionCase.GetAppplicationLink(clientAppId, clientMediaClipId);
        }

        private string GetMediaClipSourceText(IMediaClip mediaClip)
        {
            return String.Format("{0}:{1}-{2}:{3}",
                mediaClip.StartPage,
                mediaClip.StartLine,
                mediaClip.EndPage,
                mediaClip.EndLine);
        }

        private ISanctionCaseService GetSanctionCase()
        {
            return caseServiceProver.GetCaseService();
        }

        private void Initialize(string appId,
            string appName,
            Guid sanctionTranscriptId,
            ITranscript transcript,
            IMediaClip mediaClip,
            IOptions options)
        {
            // Fetched first, so a case that is not open stops the send before any other field is
            // reassigned.
            sanctionCase = GetSanctionCase();
            clientAppId = ConvertToGuid(appId);
            clientMediaClipId = ConvertToGuid(mediaClip.Id);
            clientTranscript = transcript;
            clientMediaClip = mediaClip;
            clientAppName = appName;
            this.sanctionTranscriptId = sanctionTranscriptId;
            this.options = options;
        }

        private bool IsApplicationLinkNotFound(FaultException exception)
        {
            return faultExceptionResolver.IsApplicationLinkNotFound(exception);
        }

        private bool MediaClipDoesNotHaveVideo(IMediaClip mediaClip)
        {
            return (mediaClip.StartTimeCode == -1) && (mediaClip.EndTimeCode == -1);
        }

        private bool MediaClipEntityIsUpdated(MediaClipEntity sanctionMediaClip,
            String description,
            String exhibitNumber,
            String trialExhibitNumber,
            Int32 startTime,
            Int32 endTime)
        {
            // The updater's result says whether it changed any value on the entity.
            return mediaClipEntityUpdater.Update(
                sanctionMediaClip,
                description,
                exhibitNumber,
                trialExhibitNumber,
                startTime,
                endTime);
        }

        private bool MediaClipPreviouslySent()
        {
            try
            {
                GetApplicationLinkForMediaClip();
                return true;
            }
            catch (FaultException exception)
            {
                // Only an ItemNotFound code means the clip was not sent before. Every other fault
                // is rethrown rather than being read as a new clip.
                if (!IsApplicationLinkNotFound(exception))
                {
                    throw;
                }
            }
            return false;
        }

        private bool PromptOnDuplicateMediaClip()
        {
            return clientMediaClip.PromptOnDuplicate;
        }

        private void UpdateMediaClip(MediaClipEntity sanctionMediaClip)
        {
            sanctionCase.UpdateMediaClip(sanctionMediaClip);
        }

        private void UpdateSanctionMediaClip(MediaClipEntity sanctionMediaClip)
        {
            // Skips the UpdateMediaClip service call when the updater reports no change.
            if (MediaClipEntityIsUpdated(
                sanctionMediaClip,
                clientMediaClip.Description,
                clientMediaClip.ExhibitNumber,
                clientMediaClip.ExhibitNumberTrial,
                clientMediaClip.StartTimeCode,
                clientMediaClip.EndTimeCode))
            {
                UpdateMediaClip(sanctionMediaClip);
            }
        }
    }
}
