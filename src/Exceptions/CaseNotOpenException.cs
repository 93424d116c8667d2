/*
 * Exception type, carrying no message, that signals a case is not open.
 */
using System;

namespace ZalsaRen.Integration.Sanction.Exceptions
{
    public class CaseNotOpenException : Exception
    {
        public CaseNotOpenException()
        {
            
        }
    }
}
