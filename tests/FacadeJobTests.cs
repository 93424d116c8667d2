/*
 * Drives the COM facade's SendToSanction object from start to finish. Each test builds a
 * SendToSanction linked to application id "app", adds exhibits, and calls Send or a facade
 * command. It then checks the result, the files written or the notifications recorded by a
 * StandInSession. Every test opens the session first, so the registrations it makes in
 * WindsorContainerHolder.Instance are in place before the facade works. One test swaps in
 * AnsweredFileOperations so saving the error log writes to a chosen path without a prompt. Another
 * runs CancellingSendTask inside a ProgressDialog to press Cancel from within the running task.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Castle.MicroKernel.Registration;
using Example;
using Xunit;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.FileUtils;
using ZalsaRen.Integration.Sanction.Integration;
using ZalsaRen.Integration.Sanction.IoC;
using ZalsaRen.Integration.Sanction.TaskWithProgress;

namespace ZalsaRen.Integration.Sanction.Tests
{
    /// <summary>
    /// The jobs a caller starts through the facade, against the stand-in case.
    /// </summary>
    public class FacadeJobTests
    {
        /// <summary>
        /// The facade's sends need a linked application. "app" is the same id StandInSession.Send
        /// passes, so links from either path are keyed by the same converted Guid.
        /// </summary>
        private static SendToSanction CreateSendToSanction()
        {
            var sendToSanction = new SendToSanction();
            sendToSanction.LinkedApplication.Id = "app";
            return sendToSanction;
        }

        [Fact]
        public void J7_TheErrorLogIsSavedAsCsvWhereTheUserSays()
        {
            using (var session = new StandInSession())
            {
                string csv = Path.Combine(session.Folder, "errors.csv");
                // IsDefault makes this instance win over the library's own IFileOperations. The
                // Save call below then gets the csv path back from PromptForFileName instead of
                // asking the user.
                WindsorContainerHolder.Instance.Register(Component.For<IFileOperations>().Instance(new AnsweredFileOperations(csv)).IsDefault());
                using (var sendToSanction = CreateSendToSanction())
                {
                    // Neither file is written, so both exhibits fail with the missing-file error.
                    // The quotes in the first name exercise the csv escaping.
                    sendToSanction.Exhibits.Add(StandInSession.OneFileExhibit("Memo \"draft\"", Path.Combine(session.Folder, "memo.pdf")));
                    sendToSanction.Exhibits.Add(StandInSession.OneFileExhibit("Letter", Path.Combine(session.Folder, "letter.pdf")));

                    var result = sendToSanction.Send(new Callbacks());
                    result.ErrorLog.Save();

                    string text = File.ReadAllText(csv);
                    // Multiline anchors ^ at every line start, so this counts one error row per
                    // failed exhibit. Each row holds the message and the details as quoted fields.
                    Assert.Equal(2, Regex.Matches(text, "^\"Exhibit does not exist in the specified path.\",\"Exhibit Name: ", RegexOptions.Multiline).Count);
                    // A quote inside a field is doubled, so Memo "draft" is written as Memo
                    // ""draft"". The rows keep the order in which the exhibits were added.
                    Assert.StartsWith("\"Exhibit does not exist in the specified path.\",\"Exhibit Name: Memo \"\"draft\"\"; Exhibit File: ", text);
                }
            }
        }

        [Fact]
        public void J9_AConfirmedCancelInTheProgressDialogStopsTheSend()
        {
            using (var session = new StandInSession())
            {
                // With Answer true, ConfirmCancel says yes, so the Cancel click really cancels the
                // send.
                session.Notifications.Answer = true;
                var exhibits = new Exhibits();
                exhibits.Add(StandInSession.OneFileExhibit("r1", session.File("a.pdf")));
                var task = new CancellingSendTask(session, exhibits);

                ISendResult result;
                using (var progressDialog = new ProgressDialog(session.Notifications))
                {
                    // Execute runs the task while the dialog is showing and returns the task's
                    // result as object. The dialog is expected to have closed itself by the time
                    // Execute returns.
                    result = (ISendResult) progressDialog.Execute(task);
                    Assert.False(progressDialog.Visible);
                }

                Assert.True(task.DialogWasShown);
                Assert.True(result.Cancelled);
                Assert.Equal("Confirm cancel", session.Notifications.Told.Single());
                // The cancel is confirmed before the only exhibit is sent, so the case gets no
                // exhibits.
                Assert.Empty(session.Case.Exhibits);
            }
        }

        [Fact]
        public void J9_TheFacadeSendsAndShowsItsDemoInTheProgressDialog()
        {
            using (var session = new StandInSession())
            using (var sendToSanction = CreateSendToSanction())
            {
                sendToSanction.Exhibits.Add(StandInSession.OneFileExhibit("r1", session.File("a.pdf")));
                sendToSanction.Exhibits.Add(StandInSession.OneFileExhibit("r2", session.File("b.pdf")));

                // Send shows its own progress dialog. The checks after it expect that dialog to be
                // closed again, leaving no open forms.
                var result = sendToSanction.Send(new Callbacks());

                // The order is added, existing, error. Both files exist, so both exhibits are
                // added.
                Assert.Equal(new[] { 2, 0, 0 }, new[] { result.ExhibitsAdded, result.ExhibitsExisting, result.ExhibitsError });
                Assert.False(result.Cancelled);
                Assert.Empty(Application.OpenForms.Cast<Form>());

                // The demo must also close its form and raise no notification.
                sendToSanction.ShowProgressDialogDemo();
                Assert.Empty(Application.OpenForms.Cast<Form>());
                Assert.Empty(session.Notifications.Told);
            }
        }

        [Fact]
        public void J10_ShowCasePathTellsTheCaseNameAndPath()
        {
            using (var session = new StandInSession())
            using (var sendToSanction = CreateSendToSanction())
            {
                sendToSanction.ShowCasePath();

                // The path is the one StandInSession gives its StandInCase, inside the session's
                // temp folder.
                Assert.Equal("Case: Test case" + Environment.NewLine + "File: " + Path.Combine(session.Folder, "Test case.case"),
                    session.Notifications.Told.Single());
            }
        }

        [Fact]
        public void J11_ThePerformanceReportHasALinePerCalledOperation()
        {
            // The report is written to the desktop folder, which is created here in case the
            // account has none. CreateDirectory does nothing if the folder already exists.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            Directory.CreateDirectory(desktop);
            using (var session = new StandInSession())
            using (var sendToSanction = CreateSendToSanction())
            {
                sendToSanction.Exhibits.Add(StandInSession.OneFileExhibit("r1", session.File("a.pdf")));
                sendToSanction.Send(new Callbacks());

                sendToSanction.SavePerformanceReport();

                // Keeps only lines of the form tab, operation name, colon, millisecond count and
                // "(ms)", and yields the names in file order.
                var timed = File.ReadAllLines(Path.Combine(desktop, "SendToSanctionPerformanceReport.txt"))
                    .Select(line => Regex.Match(line, @"^\t(\w+): \d+ \(ms\)$")).Where(match => match.Success)
                    .Select(match => match.Groups[1].Value);
                // Sending one exhibit into a new folder is expected to call each timed operation
                // once, in this order. Names are compared exactly as the report writes them.
                Assert.Equal(new[] { "GetExhibitSubFolderByName", "AddExhibitFolder", "GetAppplicationLink", "AddExhibit", "UpdateExhibit",
                    "RenameExhibitAndExhibitPages", "AddApplicationLink" }, timed);
            }
        }

        /// <summary>
        /// Clicks the dialog's Cancel button, then sends through the library.
        /// </summary>
        private class CancellingSendTask : ITaskWithProgress
        {
            private readonly IExhibits exhibits;
            private readonly StandInSession session;

            public CancellingSendTask(StandInSession session, IExhibits exhibits)
            {
                this.session = session;
                this.exhibits = exhibits;
            }

            /// <summary>
            /// True only if the dialog was already visible when Execute began, which shows the
            /// dialog appears before the task runs.
            /// </summary>
            public bool DialogWasShown { get; private set; }

            public object Execute(IProgressHandler progressHandler)
            {
                // The cast works because ProgressDialog passes itself as the progress handler. Any
                // other handler would throw InvalidCastException here.
                var progressDialog = (Form) progressHandler;
                DialogWasShown = progressDialog.Visible;
                // PerformClick goes through the dialog's own Cancel handling, which is where the
                // "Confirm cancel" entry the test checks comes from.
                progressDialog.CancelButton.PerformClick();
                // The dialog goes on as the progress handler, so the send reads the Cancelled
                // state the click set.
                return session.Send(exhibits, progressHandler: progressHandler);
            }
        }

        /// <summary>
        /// Wraps the library's FileOperations and forwards every call except PromptForFileName.
        /// That method returns the path given to the constructor and shows no dialog.
        /// </summary>
        private class AnsweredFileOperations : IFileOperations
        {
            private readonly string answer;
            private readonly FileOperations fileOperations = new FileOperations(null);

            public AnsweredFileOperations(string answer)
            {
                this.answer = answer;
            }

            public bool FileExists(string fileName) { return fileOperations.FileExists(fileName); }
            public string GetDesktopFolder() { return fileOperations.GetDesktopFolder(); }
            public string PromptForFileName(string caption, string defaultFolder, string defaultFileName, string fileFilter) { return answer; }
            public void WriteAllText(string fileName, string text) { fileOperations.WriteAllText(fileName, text); }
        }
    }
}
