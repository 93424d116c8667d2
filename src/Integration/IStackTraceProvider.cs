/*
 * Turns an exception into its stack trace, returned as a string.
 */
using System;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IStackTraceProvider
    {
        string GetStackTrace(Exception e);
    }
}
