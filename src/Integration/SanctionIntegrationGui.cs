/*
 * Implements the client notifications with modal message boxes under one caption, owned by the
 * caller's window when it has one. The question methods turn the button the user pressed into a
 * bool, true only for Yes or Retry.
 */
using System;
using System.Windows.Forms;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Tells the user through message boxes owned by the calling application's window.
    /// </summary>
    public class SanctionIntegrationGui : IClientNotifications
    {
        /// <summary>
        /// Shared title of every box shown.
        /// </summary>
        private const string Caption = "Send to Case";

        private readonly IWin32Window owner;

        public SanctionIntegrationGui(IWin32Window owner)
        {
            this.owner = owner;
        }

        public void AlertClient(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows only the exception's Message; the stack trace and inner exceptions are not shown.
        /// </summary>
        public void UnexpectedException(Exception exception)
        {
            Show("An unexpected error occurred." + Environment.NewLine + Environment.NewLine + exception.Message,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void SanctionNotInstalled()
        {
            Show("The case application is not installed on this computer.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool ConfirmCancel()
        {
            return Show("Stop sending to the case?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Retry gives true, so the caller can try the case again; Cancel or closing the box gives
        /// false.
        /// </summary>
        public bool CaseNotOpenShouldRetry()
        {
            return Show("No case is open. Open a case in the case application, then click Retry.",
                MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry;
        }

        private DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A caller without a window gives a zero handle: the box then has no owner.
            return MessageBox.Show(owner.Handle == IntPtr.Zero ? null : owner, message, Caption, buttons, icon);
        }
    }
}
