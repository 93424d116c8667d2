// Stand-in for the desktop case application: one case held in memory, doing the work of the
// operations the library calls and failing with the faults the library knows
// (ItemNotFoundFault, FileLoadFault, InvalidFileFault). Nothing is written to the case's path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.Integration;
using ZalsaRen.Integration.Sanction.SanctionCaseService;

namespace CaseApplication
{
    // Calls are served on the host's own threads, not on a window's thread that may be waiting
    // for them (tests host the case in a process that shows dialogs).
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class StandInCase : IApplicationService, ICaseService
    {
        private static readonly string[] ExhibitFileExtensions = { ".pdf", ".tif", ".tiff", ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".txt" };
        private static readonly string[] VideoFileExtensions = { ".mpg", ".mpeg", ".mp4", ".wmv", ".avi" };

        public readonly Dictionary<Guid, ExhibitFolderEntity> ExhibitFolders = new Dictionary<Guid, ExhibitFolderEntity>();
        public readonly Dictionary<Guid, MediaFolderEntity> MediaFolders = new Dictionary<Guid, MediaFolderEntity>();
        public readonly Dictionary<Guid, ExhibitEntity> Exhibits = new Dictionary<Guid, ExhibitEntity>();
        public readonly Dictionary<Guid, Guid> ExhibitFolderIds = new Dictionary<Guid, Guid>();
        public readonly Dictionary<Guid, List<ExhibitPageEntity>> ExhibitPages = new Dictionary<Guid, List<ExhibitPageEntity>>();
        public readonly Dictionary<(Guid, Guid), Guid> ApplicationLinks = new Dictionary<(Guid, Guid), Guid>();
        public readonly List<MediaPathEntity> MediaPaths = new List<MediaPathEntity>();
        public readonly Dictionary<Guid, TranscriptEntity> Transcripts = new Dictionary<Guid, TranscriptEntity>();
        public readonly List<TranscriptMediaEntity> TranscriptMedia = new List<TranscriptMediaEntity>();
        public readonly Dictionary<Guid, MediaClipEntity> MediaClips = new Dictionary<Guid, MediaClipEntity>();

        private readonly string casePath;
        private readonly TextWriter callLog;

        public StandInCase(string casePath, bool caseOpen, TextWriter callLog)
        {
            this.casePath = casePath;
            this.callLog = callLog;
            CaseOpen = caseOpen;
            LastCallTime = DateTime.UtcNow;

            var systemFolderLookup = new SanctionSystemFolderLookup();
            foreach (ParentFolderType folderType in Enum.GetValues(typeof(ParentFolderType)))
            {
                FindFolderResult systemFolder = systemFolderLookup.FindFolder(folderType);
                AddFolder(folderType.ToString(), systemFolder.FolderId, Guid.Empty, systemFolder.Content == FolderContent.Media);
            }
        }

        public bool CaseOpen { get; set; }

        public DateTime LastCallTime { get; private set; }

        public bool IsCaseOpen()
        {
            Received("IsCaseOpen");
            return CaseOpen;
        }

        public string GetCaseName()
        {
            Received("GetCaseName");
            return Path.GetFileNameWithoutExtension(casePath);
        }

        public string GetFileName()
        {
            Received("GetFileName");
            return casePath;
        }

        public ExhibitFolderEntity GetExhibitSubFolderByName(Guid parentFolderId, string folderName)
        {
            Received("GetExhibitSubFolderByName", parentFolderId, folderName);
            return ExhibitFolders.Values.FirstOrDefault(folder => IsSubFolder(folder.ParentFolderId, folder.Name, parentFolderId, folderName))
                ?? throw ItemNotFound("exhibit folder named", folderName);
        }

        public MediaFolderEntity GetMediaSubFolderByName(Guid parentFolderId, string folderName)
        {
            Received("GetMediaSubFolderByName", parentFolderId, folderName);
            return MediaFolders.Values.FirstOrDefault(folder => IsSubFolder(folder.ParentFolderId, folder.Name, parentFolderId, folderName))
                ?? throw ItemNotFound("media folder named", folderName);
        }

        public ExhibitFolderEntity AddExhibitFolder(string name, Guid parentFolderId)
        {
            Received("AddExhibitFolder", name, parentFolderId);
            Find(ExhibitFolders, parentFolderId, "exhibit folder");
            return ExhibitFolders[AddFolder(name, Guid.NewGuid(), parentFolderId, false)];
        }

        public MediaFolderEntity AddMediaFolder(string name, Guid parentFolderId)
        {
            Received("AddMediaFolder", name, parentFolderId);
            Find(MediaFolders, parentFolderId, "media folder");
            return MediaFolders[AddFolder(name, Guid.NewGuid(), parentFolderId, true)];
        }

        public ExhibitEntity AddExhibit(Guid folderId, string fileName)
        {
            Received("AddExhibit", folderId, fileName);
            return AddExhibitPages(folderId, new[] { fileName });
        }

        public ExhibitEntity AddExhibitFromFiles(Guid folderId, string[] fileNames)
        {
            Received("AddExhibitFromFiles", folderId, string.Join(" ", fileNames));
            return AddExhibitPages(folderId, fileNames);
        }

        public ExhibitEntity RenameExhibitAndExhibitPages(Guid exhibitId, string name)
        {
            Received("RenameExhibitAndExhibitPages", exhibitId, name);
            ExhibitEntity exhibit = Find(Exhibits, exhibitId, "exhibit");
            exhibit.Name = name;
            List<ExhibitPageEntity> pages = ExhibitPages[exhibitId];
            for (int i = 0; i < pages.Count; i++)
            {
                pages[i].Name = string.Format("{0}-{1:D3}", name, i + 1);
            }

            return exhibit;
        }

        public void UpdateExhibit(ExhibitEntity exhibitEntity)
        {
            Received("UpdateExhibit", exhibitEntity.Id);
            Find(Exhibits, exhibitEntity.Id, "exhibit");
            Exhibits[exhibitEntity.Id] = exhibitEntity;
        }

        public ExhibitPageEntity[] GetExhibitPages(Guid exhibitId)
        {
            Received("GetExhibitPages", exhibitId);
            return Find(ExhibitPages, exhibitId, "exhibit").ToArray();
        }

        public void UpdateExhibitPage(ExhibitPageEntity exhibitPageEntity)
        {
            Received("UpdateExhibitPage", exhibitPageEntity.Id);
            List<ExhibitPageEntity> pages = ExhibitPages.Values.FirstOrDefault(exhibitPages => exhibitPages.Any(page => page.Id == exhibitPageEntity.Id));
            if (pages == null)
            {
                throw ItemNotFound("exhibit page", exhibitPageEntity.Id);
            }

            pages[pages.FindIndex(page => page.Id == exhibitPageEntity.Id)] = exhibitPageEntity;
        }

        public ApplicationLinkEntity AddApplicationLink(Guid linkedApplicationId, Guid linkedApplicationRecordId, Guid itemId)
        {
            Received("AddApplicationLink", linkedApplicationId, linkedApplicationRecordId, itemId);
            ApplicationLinks[(linkedApplicationId, linkedApplicationRecordId)] = itemId;
            return new ApplicationLinkEntity { ItemId = itemId };
        }

        public ApplicationLinkEntity GetAppplicationLink(Guid linkedApplicationId, Guid linkedApplicationRecordId)
        {
            Received("GetAppplicationLink", linkedApplicationId, linkedApplicationRecordId);
            Guid itemId;
            if (!ApplicationLinks.TryGetValue((linkedApplicationId, linkedApplicationRecordId), out itemId))
            {
                throw ItemNotFound("application link", linkedApplicationRecordId);
            }

            return new ApplicationLinkEntity { ItemId = itemId };
        }

        public MediaPathEntity AddMediaPath(string path, bool includeSubFolder)
        {
            Received("AddMediaPath", path, includeSubFolder);
            var mediaPath = new MediaPathEntity { Id = Guid.NewGuid(), Path = path, IncludeSubFolder = includeSubFolder };
            MediaPaths.Add(mediaPath);
            return mediaPath;
        }

        public MediaPathEntity[] GetMediaPaths()
        {
            Received("GetMediaPaths");
            return MediaPaths.ToArray();
        }

        /// <summary>
        /// The transcript gets as its media each video file of its own base name in the media
        /// paths.
        /// </summary>
        public TranscriptEntity AddTranscript(string fileName)
        {
            Received("AddTranscript", fileName);
            if (!File.Exists(fileName))
            {
                throw Fault("FileLoadFault", "Could not load the transcript file " + fileName);
            }

            var transcript = new TranscriptEntity { Id = Guid.NewGuid(), Name = Path.GetFileNameWithoutExtension(fileName) };
            Transcripts.Add(transcript.Id, transcript);

            foreach (MediaPathEntity mediaPath in MediaPaths.Where(mediaPath => Directory.Exists(mediaPath.Path)))
            {
                var searchOption = mediaPath.IncludeSubFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                int videoCount = Directory.GetFiles(mediaPath.Path, "*", searchOption).Count(file =>
                    HasExtension(file, VideoFileExtensions) &&
                    string.Equals(Path.GetFileNameWithoutExtension(file), transcript.Name, StringComparison.OrdinalIgnoreCase));
                for (int i = 0; i < videoCount; i++)
                {
                    TranscriptMedia.Add(new TranscriptMediaEntity { Id = Guid.NewGuid(), TranscriptId = transcript.Id });
                }
            }

            return transcript;
        }

        public TranscriptEntity[] GetTranscriptBySignature(Guid signature)
        {
            Received("GetTranscriptBySignature", signature);
            TranscriptEntity[] transcripts = Transcripts.Values.Where(transcript => transcript.Signature == signature).ToArray();
            if (transcripts.Length == 0)
            {
                throw ItemNotFound("transcript with signature", signature);
            }

            return transcripts;
        }

        public TranscriptMediaEntity[] GetTranscriptMediaByTranscriptId(Guid transcriptId)
        {
            Received("GetTranscriptMediaByTranscriptId", transcriptId);
            return TranscriptMedia.Where(media => media.TranscriptId == transcriptId).ToArray();
        }

        public void UpdateTranscript(TranscriptEntity transcriptEntity)
        {
            Received("UpdateTranscript", transcriptEntity.Id);
            Find(Transcripts, transcriptEntity.Id, "transcript");
            Transcripts[transcriptEntity.Id] = transcriptEntity;
        }

        public MediaClipEntity AddTranscriptMediaClip(Guid transcriptId, string name, int startPageNumber, int startLineNumber, int endPageNumber, int endLineNumber)
        {
            Received("AddTranscriptMediaClip", transcriptId, name, startPageNumber, startLineNumber, endPageNumber, endLineNumber);
            TranscriptEntity transcript = Find(Transcripts, transcriptId, "transcript");
            var mediaClip = new MediaClipEntity
            {
                Id = Guid.NewGuid(),
                Name = name ?? string.Format("{0} {1}:{2}-{3}:{4}", transcript.Name, startPageNumber, startLineNumber, endPageNumber, endLineNumber)
            };
            MediaClips.Add(mediaClip.Id, mediaClip);
            return mediaClip;
        }

        public void UpdateMediaClip(MediaClipEntity mediaClipEntity)
        {
            Received("UpdateMediaClip", mediaClipEntity.Id);
            Find(MediaClips, mediaClipEntity.Id, "media clip");
            MediaClips[mediaClipEntity.Id] = mediaClipEntity;
        }

        private static FaultException<ExceptionDetail> Fault(string code, string message)
        {
            return new FaultException<ExceptionDetail>(new ExceptionDetail(new Exception(message)), message, new FaultCode(code));
        }

        private static FaultException<ExceptionDetail> ItemNotFound(string item, object key)
        {
            return Fault("ItemNotFoundFault", string.Format("No {0} {1} in the case.", item, key));
        }

        private static T Find<T>(Dictionary<Guid, T> items, Guid id, string item)
        {
            T found;
            if (!items.TryGetValue(id, out found))
            {
                throw ItemNotFound(item, id);
            }

            return found;
        }

        private static bool IsSubFolder(Guid folderParentId, string folderName, Guid parentFolderId, string name)
        {
            return folderParentId == parentFolderId && string.Equals(folderName, name, StringComparison.OrdinalIgnoreCase);
        }

        private static bool HasExtension(string fileName, string[] extensions)
        {
            return extensions.Contains(Path.GetExtension(fileName).ToLowerInvariant());
        }

        /// <summary>
        /// Every file must open for reading and have a supported ending; one page per file.
        /// </summary>
        private ExhibitEntity AddExhibitPages(Guid folderId, string[] fileNames)
        {
            Find(ExhibitFolders, folderId, "exhibit folder");

            foreach (string fileName in fileNames)
            {
                try
                {
                    File.OpenRead(fileName).Dispose();
                }
                catch (Exception e)
                {
                    throw Fault("FileLoadFault", "Could not load the file " + fileName + ": " + e.Message);
                }

                if (!HasExtension(fileName, ExhibitFileExtensions))
                {
                    throw Fault("InvalidFileFault", "The file " + fileName + " is not of a supported format.");
                }
            }

            var exhibit = new ExhibitEntity { Id = Guid.NewGuid(), Name = Path.GetFileNameWithoutExtension(fileNames[0]) };
            Exhibits.Add(exhibit.Id, exhibit);
            ExhibitFolderIds.Add(exhibit.Id, folderId);
            ExhibitPages.Add(exhibit.Id, fileNames.Select(fileName => new ExhibitPageEntity
            {
                Id = Guid.NewGuid(),
                Name = Path.GetFileNameWithoutExtension(fileName)
            }).ToList());
            return exhibit;
        }

        private Guid AddFolder(string name, Guid id, Guid parentFolderId, bool media)
        {
            if (media)
            {
                MediaFolders.Add(id, new MediaFolderEntity { Id = id, Name = name, ParentFolderId = parentFolderId });
            }
            else
            {
                ExhibitFolders.Add(id, new ExhibitFolderEntity { Id = id, Name = name, ParentFolderId = parentFolderId });
            }

            return id;
        }

        private void Received(string operation, params object[] arguments)
        {
            LastCallTime = DateTime.UtcNow;
            callLog.WriteLine("{0}({1})", operation, string.Join(", ", arguments));
        }
    }
}
