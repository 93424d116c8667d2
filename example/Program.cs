/*
 * Builds a sample send in a temporary folder. It writes small text files under the names the items
 * point at, fills the facade's folders, exhibits, media path and transcript, then calls Send and
 * prints the counts and error log from the result. The facade lives in a using block, so its
 * Dispose runs before the shared container holder is released at the end. Afterwards it shows the
 * case path and writes a performance report through the same facade.
 */
using System;
using System.IO;
using CaseApplication;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.IoC;

namespace Example
{
    /// <summary>
    /// The calling application's part: fills the facade with folders, exhibits, a media path and a
    /// transcript with clips, sends them into the open case and reports what happened.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // CreateDirectory returns the existing directory when it is already there, so repeated
            // runs reuse one folder and overwrite its files.
            string files = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "send-example")).FullName;
            // A timestamp to the second is prefixed to every exhibit and clip id, so ids from runs
            // at least a second apart differ.
            string run = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Writes a file whose content is its own name and returns the full path, so every
            // page, exhibit or transcript file it names exists.
            Func<string, string> file = name =>
            {
                File.WriteAllText(Path.Combine(files, name), name);
                return Path.Combine(files, name);
            };

            StandInTransport.Install();
            using (var sendToSanction = new SendToSanction())
            {
                sendToSanction.LinkedApplication.Id = "{7A1C3E52-5B0D-4F8E-9C61-2D4B8E0F7A19}";
                sendToSanction.LinkedApplication.Name = "Example";
                sendToSanction.LinkedApplication.NameFull = "Example calling application";

                // One folder sits under the exhibits system folder and one under the documents
                // system folder, and each exhibit refers to one of these two instances.
                var pleadings = new Folder { Name = "Pleadings", ParentFolderType = ParentFolderType.Exhibits };
                var correspondence = new Folder { Name = "Correspondence", ParentFolderType = ParentFolderType.Documents };
                sendToSanction.Folders.Add(pleadings);
                sendToSanction.Folders.Add(correspondence);

                var pages = new ExhibitPages();
                pages.Add(new ExhibitPage { Filename = file("contract-1.txt") });
                pages.Add(new ExhibitPage { Filename = file("contract-2.txt") });
                pages.Add(new ExhibitPage { Filename = file("contract-3.txt") });
                sendToSanction.Exhibits.Add(new Exhibit { Id = run + "-1", Name = "Complaint", Description = "Filed complaint", Folder = pleadings, ExhibitNumber = "1", Filename = file("complaint.pdf") });
                // This exhibit gives no Filename and carries its content as the three page files
                // instead.
                sendToSanction.Exhibits.Add(new Exhibit { Id = run + "-2", Name = "Contract: signed", Folder = correspondence, ExhibitNumber = "12", BatesBegin = "ABC0098", Pages = pages });
                // The path is built without the file helper, so nothing is written there and this
                // exhibit's file does not exist.
                sendToSanction.Exhibits.Add(new Exhibit { Id = run + "-3", Name = "Lost letter", Folder = correspondence, Filename = Path.Combine(files, "missing.pdf") });

                // The video file is written into the same folder that the next line adds as a
                // media path.
                file("deposition.mp4");
                sendToSanction.MediaPaths.Add(new MediaPath { Path = files });
                var mediaClips = new MediaClips();
                mediaClips.Add(new MediaClip { Id = run + "-c1", StartPage = 3, StartLine = 10, EndPage = 5, EndLine = 2, StartTimeCode = 1200, EndTimeCode = 4800, Description = "Admission" });
                // Both time codes are -1, so this clip has no synchronized video.
                mediaClips.Add(new MediaClip { Id = run + "-c2", StartPage = 7, StartLine = 1, EndPage = 7, EndLine = 20, StartTimeCode = -1, EndTimeCode = -1 });
                sendToSanction.Transcripts.Add(new Transcript
                {
                    Name = "Deposition of J. Doe", Date = new DateTime(2026, 3, 2), Filename = file("deposition.txt"),
                    Signature = Guid.NewGuid().ToString(), MediaClips = mediaClips
                });

                // The callbacks decline every duplicate, so items reported as duplicates are not
                // added again.
                ISendResult result = sendToSanction.Send(new Callbacks());
                Console.WriteLine("Connected: {0}, cancelled: {1}, fatal error: {2}", result.DidConnectToCase, result.Cancelled, result.FatalError);
                Console.WriteLine("Exhibits:    {0} added, {1} existing, {2} error", result.ExhibitsAdded, result.ExhibitsExisting, result.ExhibitsError);
                Console.WriteLine("Transcripts: {0} added, {1} existing, {2} error", result.TranscriptsAdded, result.TranscriptsExisting, result.TranscriptsError);
                Console.WriteLine("Media clips: {0} added, {1} existing, {2} error", result.MediaClipsAdded, result.MediaClipsExisting, result.MediaClipsError);
                for (int i = 0; i < result.ErrorLog.Items.Count; i++)
                {
                    Console.WriteLine("Error log: {0} | {1}", result.ErrorLog.Items[i].Message, result.ErrorLog.Items[i].Details);
                }

                result.ErrorLog.Save();
                sendToSanction.ShowCasePath();
                sendToSanction.SavePerformanceReport();
                Console.WriteLine("Performance report written to the desktop.");
            }

            WindsorContainerHolder.DisposeInstance();
        }

        private class Callbacks : ISendToSanctionCallbacks
        {
            public bool ShouldAddDuplicateExhibit(IExhibit exhibit) { return false; }
            public bool ShouldAddDuplicateMediaClip(ITranscript transcript, IMediaClip mediaClip) { return false; }
            public bool ShouldAddDuplicateTranscript(ITranscript transcript) { return false; }
        }
    }
}
