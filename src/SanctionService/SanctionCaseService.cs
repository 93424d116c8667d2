/*
 * Times every call made through an ICaseService proxy. Each method starts the repository stopwatch
 * keyed by its own name, forwards its arguments unchanged and stops the stopwatch in a finally
 * block. Time is therefore recorded whether the call returns or throws, and any exception still
 * reaches the caller. Repeated calls add to the same stopwatch, so each method ends up with one
 * cumulative total, and methods never called have no stopwatch at all.
 */
using System;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.SanctionCaseService;

namespace ZalsaRen.Integration.Sanction.SanctionService
{
	public class SanctionCaseService : ISanctionCaseService
	{
		private readonly ICaseService caseService;

		private readonly PerfMon.ITaskStopwatchRepository taskStopwatchRepository;

		/// <summary>
		/// The repository passed in collects one stopwatch per method name used here, in the order
		/// the methods are first called.
		/// </summary>
		public SanctionCaseService(ICaseService caseService, PerfMon.ITaskStopwatchRepository taskStopwatchRepository)
		{
			this.caseService = caseService;
			this.taskStopwatchRepository = taskStopwatchRepository;
		}

		public ApplicationLinkEntity AddApplicationLink(Guid linkedApplicationId, Guid linkedApplicationRecordId, Guid itemId)
		{
			// The first call creates the stopwatch; the lookup in finally finds that same instance
			// because both use the identical string key.
			taskStopwatchRepository["AddApplicationLink"].Start();
			try
			{
				return caseService.AddApplicationLink(linkedApplicationId, linkedApplicationRecordId, itemId);
			}
			finally
			{
				taskStopwatchRepository["AddApplicationLink"].Stop();
			}
		}

		public ApplicationLinkEntity GetAppplicationLink(Guid linkedApplicationId, Guid linkedApplicationRecordId)
		{
			// The key is spelled exactly as the method name, so the report shows it that way.
			// Start and Stop must use the same string, or Stop would create a fresh stopwatch and
			// leave this one running.
			taskStopwatchRepository["GetAppplicationLink"].Start();
			try
			{
				return caseService.GetAppplicationLink(linkedApplicationId, linkedApplicationRecordId);
			}
			finally
			{
				taskStopwatchRepository["GetAppplicationLink"].Stop();
			}
		}

		public ExhibitEntity AddExhibit(Guid folderId, string fileName)
		{
			// Only the forwarded call is inside try; if getting or starting the stopwatch threw,
			// the finally would not run and the service would not be called.
			taskStopwatchRepository["AddExhibit"].Start();
			try
			{
				return caseService.AddExhibit(folderId, fileName);
			}
			finally
			{
				taskStopwatchRepository["AddExhibit"].Stop();
			}
		}

		/// <summary>
		/// The entity the service returns is passed back, not the name that was sent.
		/// </summary>
		public ExhibitEntity RenameExhibitAndExhibitPages(Guid exhibitId, string name)
		{
			taskStopwatchRepository["RenameExhibitAndExhibitPages"].Start();
			try
			{
				return caseService.RenameExhibitAndExhibitPages(exhibitId, name);
			}
			finally
			{
				taskStopwatchRepository["RenameExhibitAndExhibitPages"].Stop();
			}
		}

		/// <summary>
		/// For operations with no result, the stopwatch covers the call alone and the finally still
		/// runs after a normal return.
		/// </summary>
		public void UpdateExhibit(ExhibitEntity exhibitEntity)
		{
			taskStopwatchRepository["UpdateExhibit"].Start();
			try
			{
				caseService.UpdateExhibit(exhibitEntity);
			}
			finally
			{
				taskStopwatchRepository["UpdateExhibit"].Stop();
			}
		}

		/// <summary>
		/// The page and line range is passed through as given; no check of start against end
		/// happens here.
		/// </summary>
		public MediaClipEntity AddTranscriptMediaClip(Guid transcriptId, string name, int startPageNumber, int startLineNumber, int endPageNumber, int endLineNumber)
		{
			taskStopwatchRepository["AddTranscriptMediaClip"].Start();
			try
			{
				return caseService.AddTranscriptMediaClip(transcriptId, name, startPageNumber, startLineNumber, endPageNumber, endLineNumber);
			}
			finally
			{
				taskStopwatchRepository["AddTranscriptMediaClip"].Stop();
			}
		}

		public void UpdateMediaClip(MediaClipEntity mediaClipEntity)
		{
			taskStopwatchRepository["UpdateMediaClip"].Start();
			try
			{
				caseService.UpdateMediaClip(mediaClipEntity);
			}
			finally
			{
				taskStopwatchRepository["UpdateMediaClip"].Stop();
			}
		}

		/// <summary>
		/// Exhibit and media folder lookups use separate keys, so a search by the same folder name
		/// is totalled separately for each kind.
		/// </summary>
		public ExhibitFolderEntity GetExhibitSubFolderByName(Guid parentFolderId, string folderName)
		{
			taskStopwatchRepository["GetExhibitSubFolderByName"].Start();
			try
			{
				return caseService.GetExhibitSubFolderByName(parentFolderId, folderName);
			}
			finally
			{
				taskStopwatchRepository["GetExhibitSubFolderByName"].Stop();
			}
		}

		public MediaFolderEntity GetMediaSubFolderByName(Guid parentFolderId, string folderName)
		{
			taskStopwatchRepository["GetMediaSubFolderByName"].Start();
			try
			{
				return caseService.GetMediaSubFolderByName(parentFolderId, folderName);
			}
			finally
			{
				taskStopwatchRepository["GetMediaSubFolderByName"].Stop();
			}
		}

		/// <summary>
		/// Adding a folder is timed apart from the by-name lookup, so a caller that looks up before
		/// adding shows time under both keys.
		/// </summary>
		public ExhibitFolderEntity AddExhibitFolder(string name, Guid parentFolderId)
		{
			taskStopwatchRepository["AddExhibitFolder"].Start();
			try
			{
				return caseService.AddExhibitFolder(name, parentFolderId);
			}
			finally
			{
				taskStopwatchRepository["AddExhibitFolder"].Stop();
			}
		}

		public MediaFolderEntity AddMediaFolder(string name, Guid parentFolderId)
		{
			taskStopwatchRepository["AddMediaFolder"].Start();
			try
			{
				return caseService.AddMediaFolder(name, parentFolderId);
			}
			finally
			{
				taskStopwatchRepository["AddMediaFolder"].Stop();
			}
		}

		/// <summary>
		/// The includeSubFolder flag is forwarded unchanged and doesn't change how the call is
		/// timed.
		/// </summary>
		public MediaPathEntity AddMediaPath(string path, bool includeSubFolder)
		{
			taskStopwatchRepository["AddMediaPath"].Start();
			try
			{
				return caseService.AddMediaPath(path, includeSubFolder);
			}
			finally
			{
				taskStopwatchRepository["AddMediaPath"].Stop();
			}
		}

		public TranscriptEntity AddTranscript(string fileName)
		{
			taskStopwatchRepository["AddTranscript"].Start();
			try
			{
				return caseService.AddTranscript(fileName);
			}
			finally
			{
				taskStopwatchRepository["AddTranscript"].Stop();
			}
		}

		/// <summary>
		/// The returned array is the same reference the service gave back, with no copy and no null
		/// check.
		/// </summary>
		public TranscriptEntity[] GetTranscriptBySignature(Guid signature)
		{
			taskStopwatchRepository["GetTranscriptBySignature"].Start();
			try
			{
				return caseService.GetTranscriptBySignature(signature);
			}
			finally
			{
				taskStopwatchRepository["GetTranscriptBySignature"].Stop();
			}
		}

		public MediaPathEntity[] GetMediaPaths()
		{
			taskStopwatchRepository["GetMediaPaths"].Start();
			try
			{
				return caseService.GetMediaPaths();
			}
			finally
			{
				taskStopwatchRepository["GetMediaPaths"].Stop();
			}
		}

		public TranscriptMediaEntity[] GetTranscriptMediaByTranscriptId(Guid transcriptId)
		{
			taskStopwatchRepository["GetTranscriptMediaByTranscriptId"].Start();
			try
			{
				return caseService.GetTranscriptMediaByTranscriptId(transcriptId);
			}
			finally
			{
				taskStopwatchRepository["GetTranscriptMediaByTranscriptId"].Stop();
			}
		}

		public void UpdateTranscript(TranscriptEntity transcriptEntity)
		{
			taskStopwatchRepository["UpdateTranscript"].Start();
			try
			{
				caseService.UpdateTranscript(transcriptEntity);
			}
			finally
			{
				taskStopwatchRepository["UpdateTranscript"].Stop();
			}
		}

		/// <summary>
		/// Selection is timed like any other call, even though it returns nothing.
		/// </summary>
		public void SelectItem(Guid id, CaseItemType caseItemType)
		{
			taskStopwatchRepository["SelectItem"].Start();
			try
			{
				caseService.SelectItem(id, caseItemType);
			}
			finally
			{
				taskStopwatchRepository["SelectItem"].Stop();
			}
		}

		/// <summary>
		/// Parameterless getters are timed too, so frequently repeated calls show up as a growing
		/// total in the report.
		/// </summary>
		public string GetCaseName()
		{
			taskStopwatchRepository["GetCaseName"].Start();
			try
			{
				return caseService.GetCaseName();
			}
			finally
			{
				taskStopwatchRepository["GetCaseName"].Stop();
			}
		}

		public string GetFileName()
		{
			taskStopwatchRepository["GetFileName"].Start();
			try
			{
				return caseService.GetFileName();
			}
			finally
			{
				taskStopwatchRepository["GetFileName"].Stop();
			}
		}

		/// <summary>
		/// A null or empty page array from the service is returned unchanged.
		/// </summary>
		public ExhibitPageEntity[] GetExhibitPages(Guid exhibitId)
		{
			taskStopwatchRepository["GetExhibitPages"].Start();
			try
			{
				return caseService.GetExhibitPages(exhibitId);
			}
			finally
			{
				taskStopwatchRepository["GetExhibitPages"].Stop();
			}
		}

		public void UpdateExhibitPage(ExhibitPageEntity exhibitPageEntity)
		{
			taskStopwatchRepository["UpdateExhibitPage"].Start();
			try
			{
				caseService.UpdateExhibitPage(exhibitPageEntity);
			}
			finally
			{
				taskStopwatchRepository["UpdateExhibitPage"].Stop();
			}
		}

		/// <summary>
		/// The same array reference goes to the service; a null or empty file list isn't checked
		/// here.
		/// </summary>
		public ExhibitEntity AddExhibitFromFiles(Guid folderId, string[] fileNames)
		{
			taskStopwatchRepository["AddExhibitFromFiles"].Start();
			try
			{
				return caseService.AddExhibitFromFiles(folderId, fileNames);
			}
			finally
			{
				taskStopwatchRepository["AddExhibitFromFiles"].Stop();
			}
		}
	}
}
