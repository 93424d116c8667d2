/*
 * Log entry that pairs a message with details; only the constructor assigns either value.
 */
namespace ZalsaRen.Integration.Sanction.ComFacade
{
    public class LogItem : ILogItem
    {
        public LogItem(string message, string details)
        {
            Message = message;
            Details = details;
        }

        public string Message { get; private set; }
        public string Details { get; private set; }
    }
}
