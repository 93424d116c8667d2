/*
 * Message-less exception type signalling that Sanction is not installed.
 */
using System;

namespace ZalsaRen.Integration.Sanction.Exceptions
{
    public class SanctionNotInstalledException : Exception
    {
        public SanctionNotInstalledException()
        {
        }
    }
}
