namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class Transcripts : EntityList<ITranscript>, ITranscripts
    {
    }
}
