/*
 * Index-addressed list of transcripts, each sent with its clips after all folders.
 */
using System.Runtime.InteropServices;

namespace ZalsaRen.Integration.Sanction.ComFacade
{
    [ComVisible(true)]
    public interface ITranscripts
    {
        int Count { get; }

        ITranscript this[int index] { get; }

        void Add(ITranscript item);
    }
}
