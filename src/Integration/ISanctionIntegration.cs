/*
 * Disposable entry point offering two display actions plus ExecuteSend, which takes folders,
 * transcripts, exhibits and media paths together with progress handling, callbacks and options,
 * and returns one send result.
 */
using System;
using ZalsaRen.Integration.Sanction.ComFacade;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ISanctionIntegration : IDisposable
    {
        void ShowProgressDialogDemo();
        void ShowCasePath();
        ISendResult ExecuteSend(IProgressHandler progressHandler, ILinkedApplication linkedApplication, IMediaPaths mediaPaths, IFolders exhibitFolders, ITranscripts transcripts, IExhibits exhibits, ISendToSanctionCallbacks callbacks, IOptions options);
    }
}
