using System;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Provides a stack trace.
    /// </summary>
    public class StackTraceService : IStackTraceProvider
    {
        /// <summary>
        /// Returns null for an exception that was never thrown.
        /// </summary>
        public string GetStackTrace(Exception e)
        {
            return e.StackTrace;
        }
    }
}
