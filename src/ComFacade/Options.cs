/*
 * Send options whose ErrorMode starts as LogErrors on a new instance until a caller changes it.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class Options : IOptions
    {
        public Options()
        {
            ErrorMode = SendToSanctionErrorMode.LogErrors;
        }

        public SendToSanctionErrorMode ErrorMode { get; set; }
    }
}
