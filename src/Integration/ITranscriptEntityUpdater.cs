/*
 * Applies a client ITranscript to a TranscriptEntity from the case service and returns a bool
 * whose meaning implementations define.
 */
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.SanctionCaseService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ITranscriptEntityUpdater
    {
        bool Update(TranscriptEntity sanctionTranscript, ITranscript clientTranscript);
    }
}
