/*
 * Declares the case operations for the Sanction integration: linking application records to items,
 * selecting items, reading case and file names, and managing exhibits, exhibit pages, folders,
 * media clips, media paths and transcripts. Add methods take a parent or target id and return the
 * matching entity type. Update methods take a whole entity and return nothing.
 */
namespace ZalsaRen.Integration.Sanction.SanctionService
{
	using ZalsaRen.Integration.Sanction.SanctionCaseService;
	
	
	public interface ISanctionCaseService
	{
		/// <summary>
		/// Ties one record of a linked application to a case item, so all three ids are needed.
		/// </summary>
		ZalsaRen.Integration.Sanction.SanctionCaseService.ApplicationLinkEntity AddApplicationLink(System.Guid linkedApplicationId, System.Guid linkedApplicationRecordId, System.Guid itemId);
		
		/// <summary>
		/// Looks a link up by the same application and record ids that AddApplicationLink takes,
		/// without the item id.
		/// </summary>
		ZalsaRen.Integration.Sanction.SanctionCaseService.ApplicationLinkEntity GetAppplicationLink(System.Guid linkedApplicationId, System.Guid linkedApplicationRecordId);
		
		void SelectItem(System.Guid id, CaseItemType caseItemType);
		
		string GetCaseName();
		
		string GetFileName();
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity AddExhibit(System.Guid folderId, string fileName);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity RenameExhibitAndExhibitPages(System.Guid exhibitId, string name);
		
		void UpdateExhibit(ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity exhibitEntity);
		
		/// <summary>
		/// The clip's range runs from a start page and line to an end page and line within the
		/// transcript.
		/// </summary>
		ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity AddTranscriptMediaClip(System.Guid transcriptId, string name, int startPageNumber, int startLineNumber, int endPageNumber, int endLineNumber);
		
		void UpdateMediaClip(ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity mediaClipEntity);
		
		/// <summary>
		/// Finds a child folder by name under the given parent, unlike AddExhibitFolder, which
		/// creates one.
		/// </summary>
		ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity GetExhibitSubFolderByName(System.Guid parentFolderId, string folderName);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity GetMediaSubFolderByName(System.Guid parentFolderId, string folderName);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity AddExhibitFolder(string name, System.Guid parentFolderId);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity AddMediaFolder(string name, System.Guid parentFolderId);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.MediaPathEntity AddMediaPath(string path, bool includeSubFolder);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity AddTranscript(string fileName);
		
		/// <summary>
		/// Returns an array, so one signature can match several transcripts.
		/// </summary>
		ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity[] GetTranscriptBySignature(System.Guid signature);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.MediaPathEntity[] GetMediaPaths();
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptMediaEntity[] GetTranscriptMediaByTranscriptId(System.Guid transcriptId);
		
		void UpdateTranscript(ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity transcriptEntity);
		
		ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitPageEntity[] GetExhibitPages(System.Guid exhibitId);
		
		void UpdateExhibitPage(ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitPageEntity exhibitPageEntity);
		
		/// <summary>
		/// Builds one exhibit from several files, where AddExhibit takes a single file name.
		/// </summary>
		ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity AddExhibitFromFiles(System.Guid folderId, string[] fileNames);
	}
}
