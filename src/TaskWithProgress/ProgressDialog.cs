using System;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.Integration;

namespace ZalsaRen.Integration.Sanction.TaskWithProgress
{
    /// <summary>
    /// Shows the progress of a task that runs on the calling thread; each report pumps the
    /// window's events, so Cancel can be clicked while the task runs.
    /// </summary>
    public class ProgressDialog : Form, IProgressHandler
    {
        private readonly IClientNotifications clientNotifications;
        private readonly Label messageLabel;
        private readonly ProgressBar progressBar;
        private readonly Button cancelButton;

        public ProgressDialog(IClientNotifications clientNotifications)
        {
            this.clientNotifications = clientNotifications;

            messageLabel = new Label { Location = new Point(12, 12), Size = new Size(376, 20) };
            progressBar = new ProgressBar { Location = new Point(12, 40), Size = new Size(376, 20) };
            cancelButton = new Button { Text = "Cancel", Location = new Point(313, 72) };
            cancelButton.Click += CancelButtonClick;

            Text = "Sending to the case";
            ClientSize = new Size(400, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { messageLabel, progressBar, cancelButton });
        }

        /// <summary>
        /// Set once the user has confirmed Cancel; the task reads it and stops.
        /// </summary>
        public bool Cancelled { get; private set; }

        /// <summary>
        /// Shows the dialog, runs the task and closes the dialog, returning the task's result.
        /// </summary>
        public object Execute(ITaskWithProgress task)
        {
            Show();
            try
            {
                return task.Execute(this);
            }
            finally
            {
                Close();
            }
        }

        public void ReportProgress(int current, int total, string message)
        {
            progressBar.Maximum = total;
            progressBar.Value = current;
            messageLabel.Text = message;
            Application.DoEvents();
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            if (clientNotifications.ConfirmCancel())
            {
                Cancelled = true;
                cancelButton.Enabled = false;
            }
        }
    }
}
