/*
 * Contract for sending a media clip that belongs to a transcript, identified by its Sanction Guid,
 * for a linked application with options and a shared send result, returning a Guid.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IMediaClipSender
    {
        ISendToSanctionCallbacks Callbacks { get; set; }
        System.Guid SendMediaClip(String appId, string appName, Guid sanctionTranscriptId, ITranscript transcript, IMediaClip mediaClip,
                                  IOptions options, ISendResult sendResult);
    }
}
