/*
 * Sends one transcript under an application id, taking media paths, a video requirement flag,
 * callbacks and a caller-supplied ISendResult, and returns a Guid.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ITranscriptSender
    {
        Guid SendTranscript(string appId, ITranscript transcript, IMediaPaths mediaPaths, bool existingTranscriptMustHaveVideo, ISendToSanctionCallbacks callbacks, ISendResult sendResult);
    }
}
