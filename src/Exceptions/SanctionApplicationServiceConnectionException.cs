/*
 * Exception for failures connecting to the Sanction application service, with or without the
 * underlying exception that caused it.
 */
using System;

namespace ZalsaRen.Integration.Sanction.Exceptions
{
    public class SanctionApplicationServiceConnectionException : Exception
    {
        public SanctionApplicationServiceConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public SanctionApplicationServiceConnectionException(string message)
            : base(message)
        {
        }
    }
}
