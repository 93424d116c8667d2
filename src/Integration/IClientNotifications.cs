/*
 * Callbacks to the client: alerts, unexpected exceptions, a missing Sanction install, and
 * yes-or-no prompts for cancel and retry.
 */
using System;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IClientNotifications
    {
        void AlertClient(string message);
        void UnexpectedException(Exception exception);
        void SanctionNotInstalled();
        bool ConfirmCancel();
        bool CaseNotOpenShouldRetry();
    }
}
