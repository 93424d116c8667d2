#pragma warning disable 1591

namespace ZalsaRen.Integration.Sanction.SanctionCaseService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SanctionCaseService.ICaseService")]
    public interface ICaseService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SelectItem", ReplyAction="http://tempuri.org/ICaseService/SelectItemResponse")]
        void SelectItem(System.Guid id, ZalsaRen.Integration.Sanction.SanctionCaseService.CaseItemType caseItemType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SetMediaPathOrder", ReplyAction="http://tempuri.org/ICaseService/SetMediaPathOrderResponse")]
        void SetMediaPathOrder(System.Guid mediaPathId, int sequence);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SetPlaylistItemOrder", ReplyAction="http://tempuri.org/ICaseService/SetPlaylistItemOrderResponse")]
        void SetPlaylistItemOrder(System.Guid playlistItemId, int itemIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SetPresentationItemOrder", ReplyAction="http://tempuri.org/ICaseService/SetPresentationItemOrderResponse")]
        void SetPresentationItemOrder(System.Guid presentationItemId, int itemIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/ShowItem", ReplyAction="http://tempuri.org/ICaseService/ShowItemResponse")]
        void ShowItem(System.Guid id, ZalsaRen.Integration.Sanction.SanctionCaseService.PresentableItemType presentableItemType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateAnnotation", ReplyAction="http://tempuri.org/ICaseService/UpdateAnnotationResponse")]
        void UpdateAnnotation(ZalsaRen.Integration.Sanction.SanctionCaseService.AnnotationEntity annotationEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateExhibit", ReplyAction="http://tempuri.org/ICaseService/UpdateExhibitResponse")]
        void UpdateExhibit(ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity exhibitEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateExhibitFolder", ReplyAction="http://tempuri.org/ICaseService/UpdateExhibitFolderResponse")]
        void UpdateExhibitFolder(ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity folderEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateExhibitPage", ReplyAction="http://tempuri.org/ICaseService/UpdateExhibitPageResponse")]
        void UpdateExhibitPage(ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitPageEntity exhibitPageEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateMediaClip", ReplyAction="http://tempuri.org/ICaseService/UpdateMediaClipResponse")]
        void UpdateMediaClip(ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity mediaClipEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateMediaFolder", ReplyAction="http://tempuri.org/ICaseService/UpdateMediaFolderResponse")]
        void UpdateMediaFolder(ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity folderEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateMediaItem", ReplyAction="http://tempuri.org/ICaseService/UpdateMediaItemResponse")]
        void UpdateMediaItem(ZalsaRen.Integration.Sanction.SanctionCaseService.MediaEntity mediaEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateMediaPath", ReplyAction="http://tempuri.org/ICaseService/UpdateMediaPathResponse")]
        void UpdateMediaPath(ZalsaRen.Integration.Sanction.SanctionCaseService.MediaPathEntity mediaPathEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdatePlaylist", ReplyAction="http://tempuri.org/ICaseService/UpdatePlaylistResponse")]
        void UpdatePlaylist(ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistEntity playlistEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdatePresentation", ReplyAction="http://tempuri.org/ICaseService/UpdatePresentationResponse")]
        void UpdatePresentation(ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationEntity presentationEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateTranscript", ReplyAction="http://tempuri.org/ICaseService/UpdateTranscriptResponse")]
        void UpdateTranscript(ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity transcriptEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/UpdateTranscriptMediaClip", ReplyAction="http://tempuri.org/ICaseService/UpdateTranscriptMediaClipResponse")]
        void UpdateTranscriptMediaClip(System.Guid transcriptid, System.Guid mediaClipId, int startPageNumber, int startLineNumber, int endPageNumber, int endLineNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddAnnotation", ReplyAction="http://tempuri.org/ICaseService/AddAnnotationResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.AnnotationEntity AddAnnotation(System.Guid exhibitPageId, string data, int layer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddApplicationLink", ReplyAction="http://tempuri.org/ICaseService/AddApplicationLinkResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ApplicationLinkEntity AddApplicationLink(System.Guid linkedApplicationId, System.Guid linkedApplicationRecordId, System.Guid itemId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddExhibit", ReplyAction="http://tempuri.org/ICaseService/AddExhibitResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity AddExhibit(System.Guid folderId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddExhibitFolder", ReplyAction="http://tempuri.org/ICaseService/AddExhibitFolderResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity AddExhibitFolder(string name, System.Guid parentFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddExhibitFromFiles", ReplyAction="http://tempuri.org/ICaseService/AddExhibitFromFilesResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity AddExhibitFromFiles(System.Guid folderId, string[] fileNames);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddMediaClip", ReplyAction="http://tempuri.org/ICaseService/AddMediaClipResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity AddMediaClip(System.Guid mediaId, string name, int startTime, int endTime, string description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddMediaFolder", ReplyAction="http://tempuri.org/ICaseService/AddMediaFolderResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity AddMediaFolder(string name, System.Guid parentFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddMediaItem", ReplyAction="http://tempuri.org/ICaseService/AddMediaItemResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaEntity AddMediaItem(System.Guid folderId, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddMediaPath", ReplyAction="http://tempuri.org/ICaseService/AddMediaPathResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaPathEntity AddMediaPath(string path, bool includeSubFolder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddPlaylist", ReplyAction="http://tempuri.org/ICaseService/AddPlaylistResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistEntity AddPlaylist(string listName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddPlaylistItem", ReplyAction="http://tempuri.org/ICaseService/AddPlaylistItemResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistItemEntity AddPlaylistItem(System.Guid playlistId, System.Guid itemId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddPresentation", ReplyAction="http://tempuri.org/ICaseService/AddPresentationResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationEntity AddPresentation(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddPresentationItem", ReplyAction="http://tempuri.org/ICaseService/AddPresentationItemResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationItemEntity AddPresentationItem(System.Guid presentationId, System.Guid itemId, ZalsaRen.Integration.Sanction.SanctionCaseService.PresentableItemType itemType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddTextRange", ReplyAction="http://tempuri.org/ICaseService/AddTextRangeResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TextRangeEntity AddTextRange(System.Guid mediaClipId, System.Guid transcriptId, int startLineIndex, int startCharacter, int endLineIndex, int endCharacter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddTranscript", ReplyAction="http://tempuri.org/ICaseService/AddTranscriptResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity AddTranscript(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddTranscriptMedia", ReplyAction="http://tempuri.org/ICaseService/AddTranscriptMediaResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptMediaEntity AddTranscriptMedia(System.Guid transcriptId, System.Guid mediaItemId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/AddTranscriptMediaClip", ReplyAction="http://tempuri.org/ICaseService/AddTranscriptMediaClipResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity AddTranscriptMediaClip(System.Guid transcriptId, string name, int startPageNumber, int startLineNumber, int endPageNumber, int endLineNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/CloseCase", ReplyAction="http://tempuri.org/ICaseService/CloseCaseResponse")]
        void CloseCase();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteAnnotation", ReplyAction="http://tempuri.org/ICaseService/DeleteAnnotationResponse")]
        void DeleteAnnotation(System.Guid annotationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteApplicationLink", ReplyAction="http://tempuri.org/ICaseService/DeleteApplicationLinkResponse")]
        void DeleteApplicationLink(System.Guid linkedApplicationId, System.Guid linkedApplicationRecordId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteApplicationLinks", ReplyAction="http://tempuri.org/ICaseService/DeleteApplicationLinksResponse")]
        void DeleteApplicationLinks(System.Guid linkedApplicationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteExhibit", ReplyAction="http://tempuri.org/ICaseService/DeleteExhibitResponse")]
        void DeleteExhibit(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteExhibitFolder", ReplyAction="http://tempuri.org/ICaseService/DeleteExhibitFolderResponse")]
        void DeleteExhibitFolder(System.Guid folderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteMediaClip", ReplyAction="http://tempuri.org/ICaseService/DeleteMediaClipResponse")]
        void DeleteMediaClip(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteMediaFolder", ReplyAction="http://tempuri.org/ICaseService/DeleteMediaFolderResponse")]
        void DeleteMediaFolder(System.Guid folderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteMediaItem", ReplyAction="http://tempuri.org/ICaseService/DeleteMediaItemResponse")]
        void DeleteMediaItem(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteMediaPath", ReplyAction="http://tempuri.org/ICaseService/DeleteMediaPathResponse")]
        void DeleteMediaPath(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeletePlaylist", ReplyAction="http://tempuri.org/ICaseService/DeletePlaylistResponse")]
        void DeletePlaylist(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeletePlaylistItem", ReplyAction="http://tempuri.org/ICaseService/DeletePlaylistItemResponse")]
        void DeletePlaylistItem(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeletePresentation", ReplyAction="http://tempuri.org/ICaseService/DeletePresentationResponse")]
        void DeletePresentation(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeletePresentationItem", ReplyAction="http://tempuri.org/ICaseService/DeletePresentationItemResponse")]
        void DeletePresentationItem(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteTextRange", ReplyAction="http://tempuri.org/ICaseService/DeleteTextRangeResponse")]
        void DeleteTextRange(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteTranscript", ReplyAction="http://tempuri.org/ICaseService/DeleteTranscriptResponse")]
        void DeleteTranscript(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/DeleteTranscriptMediaAssociation", ReplyAction="http://tempuri.org/ICaseService/DeleteTranscriptMediaAssociationResponse")]
        void DeleteTranscriptMediaAssociation(System.Guid transcriptId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetAnnotation", ReplyAction="http://tempuri.org/ICaseService/GetAnnotationResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.AnnotationEntity GetAnnotation(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetAnnotations", ReplyAction="http://tempuri.org/ICaseService/GetAnnotationsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.AnnotationEntity[] GetAnnotations(System.Guid exhibitPageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetAppplicationLink", ReplyAction="http://tempuri.org/ICaseService/GetAppplicationLinkResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ApplicationLinkEntity GetAppplicationLink(System.Guid linkedApplicationId, System.Guid linkedApplicationRecordId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetAppplicationLinks", ReplyAction="http://tempuri.org/ICaseService/GetAppplicationLinksResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ApplicationLinkEntity[] GetAppplicationLinks(System.Guid linkedApplicationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetCaseName", ReplyAction="http://tempuri.org/ICaseService/GetCaseNameResponse")]
        string GetCaseName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetDefaultPresentation", ReplyAction="http://tempuri.org/ICaseService/GetDefaultPresentationResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationEntity GetDefaultPresentation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibit", ReplyAction="http://tempuri.org/ICaseService/GetExhibitResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity GetExhibit(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibitFolder", ReplyAction="http://tempuri.org/ICaseService/GetExhibitFolderResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity GetExhibitFolder(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibitFolders", ReplyAction="http://tempuri.org/ICaseService/GetExhibitFoldersResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity[] GetExhibitFolders(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibitPages", ReplyAction="http://tempuri.org/ICaseService/GetExhibitPagesResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitPageEntity[] GetExhibitPages(System.Guid exhibitId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibitRootFolder", ReplyAction="http://tempuri.org/ICaseService/GetExhibitRootFolderResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity GetExhibitRootFolder();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibitSubFolderByName", ReplyAction="http://tempuri.org/ICaseService/GetExhibitSubFolderByNameResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitFolderEntity GetExhibitSubFolderByName(System.Guid parentFolderId, string folderName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetExhibits", ReplyAction="http://tempuri.org/ICaseService/GetExhibitsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity[] GetExhibits(System.Guid folderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetFileName", ReplyAction="http://tempuri.org/ICaseService/GetFileNameResponse")]
        string GetFileName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMedia", ReplyAction="http://tempuri.org/ICaseService/GetMediaResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaEntity GetMedia(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaClip", ReplyAction="http://tempuri.org/ICaseService/GetMediaClipResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity GetMediaClip(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaClipTranscriptLines", ReplyAction="http://tempuri.org/ICaseService/GetMediaClipTranscriptLinesResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptLineEntity[] GetMediaClipTranscriptLines(System.Guid mediaClipId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaClips", ReplyAction="http://tempuri.org/ICaseService/GetMediaClipsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaClipEntity[] GetMediaClips(System.Guid mediaId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaFolder", ReplyAction="http://tempuri.org/ICaseService/GetMediaFolderResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity GetMediaFolder(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaFolders", ReplyAction="http://tempuri.org/ICaseService/GetMediaFoldersResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity[] GetMediaFolders(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaItems", ReplyAction="http://tempuri.org/ICaseService/GetMediaItemsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaEntity[] GetMediaItems(System.Guid folderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaPath", ReplyAction="http://tempuri.org/ICaseService/GetMediaPathResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaPathEntity GetMediaPath(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaPaths", ReplyAction="http://tempuri.org/ICaseService/GetMediaPathsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaPathEntity[] GetMediaPaths();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaRootFolder", ReplyAction="http://tempuri.org/ICaseService/GetMediaRootFolderResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity GetMediaRootFolder();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetMediaSubFolderByName", ReplyAction="http://tempuri.org/ICaseService/GetMediaSubFolderByNameResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.MediaFolderEntity GetMediaSubFolderByName(System.Guid parentFolderId, string folderName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPlaylist", ReplyAction="http://tempuri.org/ICaseService/GetPlaylistResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistEntity GetPlaylist(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPlaylistItem", ReplyAction="http://tempuri.org/ICaseService/GetPlaylistItemResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistItemEntity GetPlaylistItem(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPlaylistItems", ReplyAction="http://tempuri.org/ICaseService/GetPlaylistItemsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistItemEntity[] GetPlaylistItems(System.Guid playlistId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPlaylists", ReplyAction="http://tempuri.org/ICaseService/GetPlaylistsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PlaylistEntity[] GetPlaylists();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPresentableItemByName", ReplyAction="http://tempuri.org/ICaseService/GetPresentableItemByNameResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentableEntityData GetPresentableItemByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPresentation", ReplyAction="http://tempuri.org/ICaseService/GetPresentationResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationEntity GetPresentation(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPresentationItem", ReplyAction="http://tempuri.org/ICaseService/GetPresentationItemResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationItemEntity GetPresentationItem(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPresentationItems", ReplyAction="http://tempuri.org/ICaseService/GetPresentationItemsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationItemEntity[] GetPresentationItems(System.Guid presentationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetPresentations", ReplyAction="http://tempuri.org/ICaseService/GetPresentationsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.PresentationEntity[] GetPresentations();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetTextRange", ReplyAction="http://tempuri.org/ICaseService/GetTextRangeResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TextRangeEntity GetTextRange(System.Guid mediaClipId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetTranscript", ReplyAction="http://tempuri.org/ICaseService/GetTranscriptResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity GetTranscript(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetTranscriptBySignature", ReplyAction="http://tempuri.org/ICaseService/GetTranscriptBySignatureResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity[] GetTranscriptBySignature(System.Guid signature);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetTranscriptLines", ReplyAction="http://tempuri.org/ICaseService/GetTranscriptLinesResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptLineEntity[] GetTranscriptLines(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetTranscriptMediaByTranscriptId", ReplyAction="http://tempuri.org/ICaseService/GetTranscriptMediaByTranscriptIdResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptMediaEntity[] GetTranscriptMediaByTranscriptId(System.Guid transcriptId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/GetTranscripts", ReplyAction="http://tempuri.org/ICaseService/GetTranscriptsResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.TranscriptEntity[] GetTranscripts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/LocateMediaFile", ReplyAction="http://tempuri.org/ICaseService/LocateMediaFileResponse")]
        string LocateMediaFile(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/RenameExhibitAndExhibitPages", ReplyAction="http://tempuri.org/ICaseService/RenameExhibitAndExhibitPagesResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.ExhibitEntity RenameExhibitAndExhibitPages(System.Guid exhibitId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SaveCase", ReplyAction="http://tempuri.org/ICaseService/SaveCaseResponse")]
        void SaveCase();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SaveExhibitFile", ReplyAction="http://tempuri.org/ICaseService/SaveExhibitFileResponse")]
        void SaveExhibitFile(System.Guid id, string destinationDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByAdmitDate", ReplyAction="http://tempuri.org/ICaseService/SearchByAdmitDateResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByAdmitDate(string searchDate, ZalsaRen.Integration.Sanction.SanctionCaseService.DateSearchStyle dateSearchStyle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByBatesNumber", ReplyAction="http://tempuri.org/ICaseService/SearchByBatesNumberResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByBatesNumber(string searchTerm, ZalsaRen.Integration.Sanction.SanctionCaseService.SearchStyle searchStyle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByDescription", ReplyAction="http://tempuri.org/ICaseService/SearchByDescriptionResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByDescription(string searchTerm, ZalsaRen.Integration.Sanction.SanctionCaseService.SearchStyle searchStyle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByExhibitNumber", ReplyAction="http://tempuri.org/ICaseService/SearchByExhibitNumberResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByExhibitNumber(string searchTerm, ZalsaRen.Integration.Sanction.SanctionCaseService.SearchStyle searchStyle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByName", ReplyAction="http://tempuri.org/ICaseService/SearchByNameResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByName(string name, ZalsaRen.Integration.Sanction.SanctionCaseService.SearchStyle searchStyle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByTranscriptDate", ReplyAction="http://tempuri.org/ICaseService/SearchByTranscriptDateResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByTranscriptDate(string searchDate, ZalsaRen.Integration.Sanction.SanctionCaseService.DateSearchStyle dateSearchStyle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICaseService/SearchByTrialExhibitNumber", ReplyAction="http://tempuri.org/ICaseService/SearchByTrialExhibitNumberResponse")]
        ZalsaRen.Integration.Sanction.SanctionCaseService.SearchEntityData[] SearchByTrialExhibitNumber(string searchTerm, ZalsaRen.Integration.Sanction.SanctionCaseService.SearchStyle searchStyle);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PresentableItemType", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Models.Entities")]
    public enum PresentableItemType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExhibitPage = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Media = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MediaClip = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Playlist = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transcript = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchStyle", Namespace="http://schemas.datacontract.org/2004/07/ZalsaRen.Sanction.Common.Search")]
    public enum SearchStyle : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contains = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equals = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartsWith = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndsWith = 3,
    }
}

#pragma warning restore 1591
