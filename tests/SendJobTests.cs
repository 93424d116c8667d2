/*
 * Runs the send jobs through StandInSession.Send, which resolves ISanctionIntegration from the
 * container and calls ExecuteSend against a StandInCase hosted in this process. Each test then
 * reads the case's dictionaries to see what arrived. Every test opens its own session with its own
 * temp folder, so the case contents and recorded notifications start empty. Where a test sends
 * twice, the second send sees what the first left in the case. ExhibitsOf gathers exhibits into
 * one Exhibits list, and CaseClosingProgress closes the case from inside a send through the
 * progress callback.
 */
using System;
using System.IO;
using System.Linq;
using CaseApplication;
using Example;
using Microsoft.Win32;
using Xunit;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.GuidUtils;
using ZalsaRen.Integration.Sanction.Integration;

namespace ZalsaRen.Integration.Sanction.Tests
{
    /// <summary>
    /// The sending jobs, through the library as its container joins it, against the stand-in case.
    /// </summary>
    public class SendJobTests
    {
        /// <summary>
        /// Keeps the order given, which the tests rely on when they index the error log.
        /// </summary>
        private static Exhibits ExhibitsOf(params IExhibit[] items)
        {
            var exhibits = new Exhibits();
            foreach (IExhibit exhibit in items)
            {
                exhibits.Add(exhibit);
            }

            return exhibits;
        }

        [Fact]
        public void J1_ExhibitsAreAddedDescribedNumberedAndLinked()
        {
            using (var session = new StandInSession())
            {
                // The colon in the name is expected to be replaced, so the folder arrives as
                // "Pleadings_ new".
                var folder = new Folder { Name = "Pleadings: new", ParentFolderType = ParentFolderType.Documents };
                var pages = new ExhibitPages();
                pages.Add(new ExhibitPage { Filename = session.File("p1.tif") });
                pages.Add(new ExhibitPage { Filename = session.File("p2.tif") });
                pages.Add(new ExhibitPage { Filename = session.File("p3.tif") });
                var single = new Exhibit { Id = "r1", Name = "Complaint", Description = "Filed", ExhibitNumber = "11", ExhibitNumberTrial = "T11", Filename = session.File("complaint.pdf"), Folder = folder };
                // paged has no Filename. Its three page files are sent instead, numbered from its
                // BatesBegin, and the slash in its name becomes _.
                var paged = new Exhibit { Id = "r2", Name = "Contract / signed", ExhibitNumber = "12", BatesBegin = "ABC0098", Pages = pages, Folder = folder };

                var result = session.Send(ExhibitsOf(single, paged));

                Assert.Equal(2, result.ExhibitsAdded);
                var complaint = session.Case.Exhibits.Values.Single(exhibit => exhibit.Name == "Complaint");
                Assert.Equal(new[] { "Filed", "11", "T11" }, new[] { complaint.Description, complaint.ExhibitNumber, complaint.TrialExhibitNumber });
                var contract = session.Case.Exhibits.Values.Single(exhibit => exhibit.Name == "Contract _ signed");
                var contractPages = session.Case.ExhibitPages[contract.Id];
                // Page Bates numbers start at BatesBegin and step by one each: ABC0098, ABC0099,
                // ABC0100.
                Assert.Equal(new[] { "ABC0098", "ABC0099", "ABC0100" }, contractPages.Select(page => page.BatesNumber));
                // The first page keeps exhibit number 12. Later pages add a dash and a three-digit
                // page index: 12-002 and 12-003.
                Assert.Equal(new[] { "12", "12-002", "12-003" }, contractPages.Select(page => page.ExhibitNumber));
                // paged sets no trial number, so no page gets one.
                Assert.All(contractPages, page => Assert.Null(page.TrialExhibitNumber));
                // ExhibitFolderIds maps the case's exhibit id to a folder id, which then finds the
                // folder in ExhibitFolders.
                var sentFolder = session.Case.ExhibitFolders[session.Case.ExhibitFolderIds[contract.Id]];
                Assert.Equal("Pleadings_ new", sentFolder.Name);
                // ParentFolderType.Documents places the folder under the system folder that the
                // lookup gives for Documents.
                Assert.Equal(new SanctionSystemFolderLookup().FindFolder(ParentFolderType.Documents).FolderId, sentFolder.ParentFolderId);
                var converter = new TextToGuidConverter();
                // Links are keyed by the converted Guids of the linked application id and the
                // caller's exhibit id. The value is the exhibit id in the case.
                Assert.Equal(contract.Id, session.Case.ApplicationLinks[(converter.ConvertToGuid("app"), converter.ConvertToGuid("r2"))]);
            }
        }

        [Fact]
        public void J2_AnExhibitSentBeforeIsSkippedUnlessTheCallbackSaysToAddItAgain()
        {
            using (var session = new StandInSession())
            {
                var exhibit = StandInSession.OneFileExhibit("r1", session.File("memo.txt"));
                // Answer true would allow a duplicate, but the callback only matters when the
                // exhibit asks for a prompt.
                var callbacks = new Callbacks { Answer = true };
                session.Send(ExhibitsOf(exhibit));

                // Without PromptOnDuplicate, the second send counts r1 as existing and adds
                // nothing, even though the callback would say yes.
                var again = session.Send(ExhibitsOf(exhibit), callbacks: callbacks);
                Assert.Equal(new[] { 0, 1 }, new[] { again.ExhibitsAdded, again.ExhibitsExisting });
                Assert.Single(session.Case.Exhibits);

                exhibit.PromptOnDuplicate = true;
                // With PromptOnDuplicate set, the callback's true answer adds a second copy of r1.
                var confirmed = session.Send(ExhibitsOf(exhibit), callbacks: callbacks);
                Assert.Equal(new[] { 1, 0 }, new[] { confirmed.ExhibitsAdded, confirmed.ExhibitsExisting });
                Assert.Equal(2, session.Case.Exhibits.Count);
            }
        }

        [Fact]
        public void J3_FailedExhibitsAreLoggedOrStopTheSendOrAreTakenOverByTheCaller()
        {
            using (var session = new StandInSession())
            {
                var missing = StandInSession.OneFileExhibit("missing", Path.Combine(session.Folder, "missing.pdf"));
                var unsupported = StandInSession.OneFileExhibit("unsupported", session.File("letter.doc"));
                // A directory whose name looks like a pdf file, so it exists but can't be read as
                // a file.
                var folder = StandInSession.OneFileExhibit("folder", Directory.CreateDirectory(Path.Combine(session.Folder, "scans.pdf")).FullName);
                var sent = StandInSession.OneFileExhibit("sent", session.File("sent.pdf"));

                // The default ErrorMode keeps going: the three failures are logged in exhibit
                // order, and only sent is added.
                var logged = session.Send(ExhibitsOf(missing, unsupported, folder, sent));
                Assert.Equal(new[] { 1, 3 }, new[] { logged.ExhibitsAdded, logged.ExhibitsError });
                Assert.Equal(
                    new[] { "Exhibit does not exist in the specified path.", "Exhibit is an unsupported file format.", "Exhibit is not accessible in the specified path." },
                    Enumerable.Range(0, 3).Select(i => logged.ErrorLog.Items[i].Message));
                // Details name the exhibit and its file before the error details.
                Assert.StartsWith("Exhibit Name: unsupported; Exhibit File: " + unsupported.Filename + "; Error Details: ", logged.ErrorLog.Items[1].Details);
                Assert.False(logged.FatalError);

                // StopOnError ends the send at the first failure. missing comes before sent, so
                // nothing is added or logged, FatalError is set, and the error goes to
                // UnexpectedException.
                var stopped = session.Send(ExhibitsOf(missing, sent), options: new Options { ErrorMode = SendToSanctionErrorMode.StopOnError });
                Assert.True(stopped.FatalError);
                Assert.Equal(new[] { 0, 0, 0 }, new[] { stopped.ExhibitsAdded, stopped.ExhibitsError, stopped.ErrorLog.Items.Count });
                Assert.StartsWith("Unexpected: ", session.Notifications.Told.Single());

                // When the notify callback sets handleErrorInternally to true, the failure is
                // neither counted nor logged. The callback's own record of the exhibit name and
                // AddExhibitError value is all that remains.
                var callbacks = new Callbacks { HandleErrorInternally = true };
                var takenOver = session.Send(ExhibitsOf(unsupported), callbacks: callbacks);
                Assert.Equal(new[] { 0, 0 }, new[] { takenOver.ExhibitsError, takenOver.ErrorLog.Items.Count });
                Assert.Equal("unsupported: FileUnsupportedFormat", callbacks.Errors.Single());
            }
        }

        [Fact]
        public void J4_FoldersAreCreatedOnceUnderTheirSystemFolder()
        {
            using (var session = new StandInSession())
            {
                var folders = new Folders();
                folders.Add(new Folder { Name = "Pleadings", ParentFolderType = ParentFolderType.Exhibits });
                folders.Add(new Folder { Name = "Depositions", ParentFolderType = ParentFolderType.Videos });

                // null exhibits become an empty list in StandInSession.Send, so only folders are
                // sent. The second identical send must not create copies, or the Single calls
                // below fail.
                session.Send(null, folders: folders);
                session.Send(null, folders: folders);

                var systemFolders = new SanctionSystemFolderLookup();
                // Exhibits-type folders land among exhibit folders and Videos-type folders among
                // media folders, each under the system folder the lookup gives for its type.
                Assert.Equal(systemFolders.FindFolder(ParentFolderType.Exhibits).FolderId,
                    session.Case.ExhibitFolders.Values.Single(folder => folder.Name == "Pleadings").ParentFolderId);
                Assert.Equal(systemFolders.FindFolder(ParentFolderType.Videos).FolderId,
                    session.Case.MediaFolders.Values.Single(folder => folder.Name == "Depositions").ParentFolderId);
            }
        }

        [Fact]
        public void J5_TranscriptIsAddedWithItsFieldsAndFoundAgainBySignature()
        {
            using (var session = new StandInSession())
            {
                var mediaPaths = new MediaPaths();
                mediaPaths.Add(new MediaPath { Path = session.Folder, IncludeSubFolders = true });
                // The transcript is found again on a later send by this signature.
                var signature = Guid.NewGuid();
                var transcripts = new Transcripts();
                transcripts.Add(new Transcript
                {
                    Name = "Doe: day 1", Description = "Deposition", Date = new DateTime(2026, 3, 2), ExhibitNumber = "40",
                    Filename = session.File("doe.txt"), Signature = signature.ToString()
                });
                // This is the same folder in upper case, without subfolders. After it, the case is
                // still expected to hold one media path, which keeps IncludeSubFolder from the
                // first send.
                var samePathOtherCase = new MediaPaths();
                samePathOtherCase.Add(new MediaPath { Path = session.Folder.ToUpperInvariant() });

                var first = session.Send(null, transcripts, mediaPaths);
                // Same signature, so this send finds the transcript and counts it as existing
                // instead of adding it.
                var second = session.Send(null, transcripts, samePathOtherCase);

                Assert.Equal(new[] { 1, 0, 0 }, new[] { first.TranscriptsAdded, first.TranscriptsExisting, first.TranscriptsError });
                Assert.Equal(new[] { 0, 1 }, new[] { second.TranscriptsAdded, second.TranscriptsExisting });
                var transcript = session.Case.Transcripts.Values.Single();
                // The name has its colon replaced. The other fields arrive unchanged, and
                // Signature comes back as a Guid.
                Assert.Equal(new object[] { "Doe_ day 1", "Deposition", new DateTime(2026, 3, 2), "40", signature },
                    new object[] { transcript.Name, transcript.Description, transcript.Date, transcript.ExhibitNumber, transcript.Signature });
                Assert.True(session.Case.MediaPaths.Single().IncludeSubFolder);
            }
        }

        [Fact]
        public void J6_ClipsAreAddedWithTheirTimesAndAClipWithoutVideoIsRefused()
        {
            using (var session = new StandInSession())
            {
                session.File("depo.mp4");
                var mediaPaths = new MediaPaths();
                mediaPaths.Add(new MediaPath { Path = session.Folder });
                var clips = new MediaClips();
                // Time codes arrive as StartTime 1200 and EndTime 4800.
                clips.Add(new MediaClip { Id = "c1", StartPage = 3, StartLine = 10, EndPage = 5, EndLine = 2, StartTimeCode = 1200, EndTimeCode = 4800, Description = "Admission" });
                // c2 has -1 for both time codes. The expected error says a clip needs synchronized
                // video, so c2 is refused and only c1 is added.
                clips.Add(new MediaClip { Id = "c2", StartPage = 7, StartLine = 1, EndPage = 7, EndLine = 20, StartTimeCode = -1, EndTimeCode = -1 });
                var transcripts = new Transcripts();
                transcripts.Add(new Transcript { Name = "Depo", Filename = session.File("depo.txt"), Signature = Guid.NewGuid().ToString(), MediaClips = clips });

                var result = session.Send(null, transcripts, mediaPaths);

                Assert.Equal(new[] { 1, 1 }, new[] { result.MediaClipsAdded, result.MediaClipsError });
                var clip = session.Case.MediaClips.Values.Single();
                Assert.Equal(new object[] { 1200, 4800, "Admission" }, new object[] { clip.StartTime, clip.EndTime, clip.Description });
                Assert.Equal(1, result.ErrorLog.Items.Count);
                Assert.Equal("Media clip requires synchronized video", result.ErrorLog.Items[0].Message);
                // Details name the transcript and the clip as startPage:startLine-endPage:endLine,
                // here 7:1-7:20.
                Assert.Equal("Transcript: Depo; Media Clip: 7:1-7:20", result.ErrorLog.Items[0].Details);
                // A refused clip is only logged; no notification is raised.
                Assert.Empty(session.Notifications.Told);
            }
        }

        [Fact]
        public void J6_ClipsNeedATranscriptWithVideoAndAreSkippedWhenTheTranscriptFails()
        {
            using (var session = new StandInSession())
            {
                var signature = Guid.NewGuid().ToString();
                var withoutClips = new Transcripts();
                withoutClips.Add(new Transcript { Name = "Depo", Filename = session.File("depo.txt"), Signature = signature });
                // The first send adds Depo with no clips, before any video file exists in the
                // folder.
                session.Send(null, withoutClips);

                session.File("depo.wmv");
                var mediaPaths = new MediaPaths();
                mediaPaths.Add(new MediaPath { Path = session.Folder });
                var clips = new MediaClips();
                clips.Add(new MediaClip { Id = "c1", StartPage = 1, StartLine = 1, EndPage = 1, EndLine = 9, StartTimeCode = 10, EndTimeCode = 20 });
                var withClips = new Transcripts();
                withClips.Add(new Transcript { Name = "Depo", Filename = session.File("depo.txt"), Signature = signature, MediaClips = clips });
                // Unsigned, with its Signature set to empty text, is expected to fail. Its clips
                // are then skipped, so MediaClipsAdded counts only Depo's c1.
                withClips.Add(new Transcript { Name = "Unsigned", Filename = session.File("unsigned.txt"), Signature = "", MediaClips = clips });

                var result = session.Send(null, withClips, mediaPaths);

                Assert.Equal(new[] { 1, 0, 1 }, new[] { result.TranscriptsAdded, result.TranscriptsExisting, result.TranscriptsError });
                Assert.Equal(1, result.MediaClipsAdded);
                Assert.Equal(1, result.ErrorLog.Items.Count);
                Assert.Equal("Could not add transcript", result.ErrorLog.Items[0].Message);
                Assert.StartsWith("Transcript: Unsigned; Transcript File: ", result.ErrorLog.Items[0].Details);
                Assert.Equal(2, session.Case.Transcripts.Count);
            }
        }

        [Fact]
        public void J3_ACaseClosedMidSendEndsTheSendInsteadOfFailingEachTranscript()
        {
            using (var session = new StandInSession())
            {
                var transcripts = new Transcripts();
                foreach (string name in new[] { "one", "two", "three" })
                {
                    transcripts.Add(new Transcript { Name = name, Filename = session.File(name + ".txt"), Signature = Guid.NewGuid().ToString() });
                }

                // Notifications.Answer is left false, so the retry prompt declines once the
                // progress handler closes the case. The send ends there: one transcript added, no
                // errors logged, not fatal, and the exhibit not added.
                var result = session.Send(ExhibitsOf(StandInSession.OneFileExhibit("r1", session.File("a.pdf"))), transcripts,
                    progressHandler: new CaseClosingProgress { Case = session.Case });

                Assert.Equal("Case not open", session.Notifications.Told.Single());
                Assert.Equal(new[] { 1, 0 }, new[] { result.TranscriptsAdded, result.TranscriptsError });
                Assert.Equal(0, result.ErrorLog.Items.Count);
                Assert.False(result.FatalError);
                Assert.Single(session.Case.Transcripts);
                Assert.Empty(session.Case.Exhibits);
            }
        }

        /// <summary>
        /// Never cancels. Each report leaves the case open only while current is below 2: open
        /// after reports 0 and 1, closed from 2 on.
        /// </summary>
        private class CaseClosingProgress : IProgressHandler
        {
            public StandInCase Case;

            public bool Cancelled { get { return false; } }
            public void ReportProgress(int current, int total, string message) { Case.CaseOpen = current < 2; }
        }

        [Fact]
        public void J8_TheApplicationIsStartedFromTheRegistryOrTheUserIsTold()
        {
            // Saves the current App Paths default value so finally can put it back. GetValue gives
            // null when the value is missing.
            object registered = Registry.GetValue(CaseApplication.Program.AppPathsKey, string.Empty, null);
            try
            {
                // hosted false means no case is listening, so connecting depends on the
                // application being started.
                using (var session = new StandInSession(hosted: false))
                {
                    // With the App Paths value cleared, the send is expected to tell "Not
                    // installed" and end without connecting and without a fatal error.
                    Registry.SetValue(CaseApplication.Program.AppPathsKey, string.Empty, string.Empty);
                    var notInstalled = session.Send(ExhibitsOf(StandInSession.OneFileExhibit("r1", session.File("a.pdf"))));
                    Assert.False(notInstalled.DidConnectToCase);
                    Assert.False(notInstalled.FatalError);
                    Assert.Equal("Not installed", session.Notifications.Told.Single());

                    // Pointing App Paths at CaseApplication.exe beside the tests lets the send
                    // start it, connect and add the exhibit.
                    Registry.SetValue(CaseApplication.Program.AppPathsKey, string.Empty, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaseApplication.exe"));
                    var started = session.Send(ExhibitsOf(StandInSession.OneFileExhibit("r1", session.File("a.pdf"))));
                    Assert.True(started.DidConnectToCase);
                    Assert.Equal(1, started.ExhibitsAdded);
                }
            }
            finally
            {
                // Puts back the saved value, or empty text when nothing was saved.
                Registry.SetValue(CaseApplication.Program.AppPathsKey, string.Empty, registered ?? string.Empty);
            }

            using (var session = new StandInSession())
            {
                // The host is up but the case reports not open. The retry prompt answers false, so
                // nothing is sent.
                session.Case.CaseOpen = false;
                var declined = session.Send(ExhibitsOf(StandInSession.OneFileExhibit("r1", session.File("a.pdf"))));
                Assert.False(declined.DidConnectToCase);
                Assert.Equal("Case not open", session.Notifications.Told.Single());
                Assert.Empty(session.Case.Exhibits);
            }
        }
    }
}
