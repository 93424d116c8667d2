using System;
using System.Linq;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.GuidUtils;
using ZalsaRen.Integration.Sanction.SanctionCaseService;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Sends one transcript: the case gets the client's media paths first, so that the transcript
    /// finds its video, and a transcript already in the case is recognised by its signature.
    /// </summary>
    public class TranscriptSender : ITranscriptSender
    {
        private readonly ICaseServiceProvider caseServiceProvider;
        private readonly IFaultExceptionResolver faultExceptionResolver;
        private readonly ILogItemFactory logItemFactory;
        private readonly IStackTraceProvider stackTraceProvider;
        private readonly ITextToGuidConverter textToGuidConverter;
        private readonly ITranscriptEntityUpdater transcriptEntityUpdater;

        public TranscriptSender(
            ICaseServiceProvider caseServiceProvider,
            ITextToGuidConverter textToGuidConverter,
            IFaultExceptionResolver faultExceptionResolver,
            ITranscriptEntityUpdater transcriptEntityUpdater,
            ILogItemFactory logItemFactory,
            IStackTraceProvider stackTraceProvider)
        {
            this.caseServiceProvider = caseServiceProvider;
            this.textToGuidConverter = textToGuidConverter;
            this.faultExceptionResolver = faultExceptionResolver;
            this.transcriptEntityUpdater = transcriptEntityUpdater;
            this.logItemFactory = logItemFactory;
            this.stackTraceProvider = stackTraceProvider;
        }

        /// <summary>
        /// Returns the case's transcript id, or Guid.Empty when the transcript could not be sent;
        /// every error in sending it is counted and logged, whatever the error mode.
        /// </summary>
        public Guid SendTranscript(string appId, ITranscript transcript, IMediaPaths mediaPaths, bool existingTranscriptMustHaveVideo, ISendToSanctionCallbacks callbacks, ISendResult sendResult)
        {
            // Outside the try block, as in MediaClipSender: a case that is not open, a missing
            // installation or a failed connection ends the send instead of failing one transcript.
            var sanctionCase = caseServiceProvider.GetCaseService();

            try
            {
                AddMissingMediaPaths(sanctionCase, mediaPaths);

                Guid signature = textToGuidConverter.ConvertTextGuidToGuid(transcript.Signature);
                TranscriptEntity existingTranscript = FindTranscript(sanctionCase, signature, existingTranscriptMustHaveVideo);

                // The callback is asked only when the transcript exists and prompting is on.
                if (existingTranscript != null &&
                    !(transcript.PromptOnDuplicate && callbacks.ShouldAddDuplicateTranscript(transcript)))
                {
                    sendResult.TranscriptsExisting++;
                    return existingTranscript.Id;
                }

                TranscriptEntity sanctionTranscript = sanctionCase.AddTranscript(transcript.Filename);
                sanctionTranscript.Signature = signature;
                transcriptEntityUpdater.Update(sanctionTranscript, transcript);
                sanctionCase.UpdateTranscript(sanctionTranscript);

                sendResult.TranscriptsAdded++;
                return sanctionTranscript.Id;
            }
            catch (Exception e)
            {
                sendResult.TranscriptsError++;
                var details = string.Format(
                    "Transcript: {0}; Transcript File: {1}; Error: {2}; Stack Trace: {3}",
                    transcript.Name,
                    transcript.Filename,
                    e.Message,
                    stackTraceProvider.GetStackTrace(e));
                sendResult.ErrorLog.Items.Add(logItemFactory.Create("Could not add transcript", details));
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Paths are compared case-insensitively, so a path the case holds in other letter case
        /// is not added again.
        /// </summary>
        private void AddMissingMediaPaths(ISanctionCaseService sanctionCase, IMediaPaths mediaPaths)
        {
            var casePaths = sanctionCase.GetMediaPaths().Select(mediaPath => mediaPath.Path).ToList();

            for (int i = 0; i < mediaPaths.Count; i++)
            {
                var mediaPath = mediaPaths[i];

                if (!casePaths.Any(path => string.Equals(path, mediaPath.Path, StringComparison.OrdinalIgnoreCase)))
                {
                    sanctionCase.AddMediaPath(mediaPath.Path, mediaPath.IncludeSubFolders);
                    casePaths.Add(mediaPath.Path);
                }
            }
        }

        /// <summary>
        /// The first transcript with the signature, passing over those without transcript media
        /// when the transcript must have video; null when there is none.
        /// </summary>
        private TranscriptEntity FindTranscript(ISanctionCaseService sanctionCase, Guid signature, bool existingTranscriptMustHaveVideo)
        {
            TranscriptEntity[] transcripts;

            try
            {
                transcripts = sanctionCase.GetTranscriptBySignature(signature);
            }
            catch (FaultException exception)
            {
                if (!faultExceptionResolver.IsTranscriptWithSignatureNotFound(exception))
                {
                    throw;
                }

                return null;
            }

            return transcripts.FirstOrDefault(transcript =>
                !existingTranscriptMustHaveVideo ||
                sanctionCase.GetTranscriptMediaByTranscriptId(transcript.Id).Length > 0);
        }
    }
}
