// Stand-in for the desktop case application: its own service contracts, declaring only the
// operations the library calls, with the actions and names of the library's contracts. Each
// operation may fail with a fault whose detail is an ExceptionDetail and whose code names the fault.
using System;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.SanctionCaseService;

namespace CaseApplication
{
    [ServiceContract]
    public interface IApplicationService
    {
        [OperationContract(Action = "http://tempuri.org/IApplicationService/IsCaseOpen", ReplyAction = "http://tempuri.org/IApplicationService/IsCaseOpenResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        bool IsCaseOpen();
    }

    [ServiceContract]
    public interface ICaseService
    {
        [OperationContract(Action = "http://tempuri.org/ICaseService/AddApplicationLink", ReplyAction = "http://tempuri.org/ICaseService/AddApplicationLinkResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ApplicationLinkEntity AddApplicationLink(Guid linkedApplicationId, Guid linkedApplicationRecordId, Guid itemId);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetAppplicationLink", ReplyAction = "http://tempuri.org/ICaseService/GetAppplicationLinkResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ApplicationLinkEntity GetAppplicationLink(Guid linkedApplicationId, Guid linkedApplicationRecordId);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetCaseName", ReplyAction = "http://tempuri.org/ICaseService/GetCaseNameResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        string GetCaseName();

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetFileName", ReplyAction = "http://tempuri.org/ICaseService/GetFileNameResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        string GetFileName();

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddExhibit", ReplyAction = "http://tempuri.org/ICaseService/AddExhibitResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ExhibitEntity AddExhibit(Guid folderId, string fileName);

        [OperationContract(Action = "http://tempuri.org/ICaseService/RenameExhibitAndExhibitPages", ReplyAction = "http://tempuri.org/ICaseService/RenameExhibitAndExhibitPagesResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ExhibitEntity RenameExhibitAndExhibitPages(Guid exhibitId, string name);

        [OperationContract(Action = "http://tempuri.org/ICaseService/UpdateExhibit", ReplyAction = "http://tempuri.org/ICaseService/UpdateExhibitResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        void UpdateExhibit(ExhibitEntity exhibitEntity);

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddTranscriptMediaClip", ReplyAction = "http://tempuri.org/ICaseService/AddTranscriptMediaClipResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        MediaClipEntity AddTranscriptMediaClip(Guid transcriptId, string name, int startPageNumber, int startLineNumber, int endPageNumber, int endLineNumber);

        [OperationContract(Action = "http://tempuri.org/ICaseService/UpdateMediaClip", ReplyAction = "http://tempuri.org/ICaseService/UpdateMediaClipResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        void UpdateMediaClip(MediaClipEntity mediaClipEntity);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetExhibitSubFolderByName", ReplyAction = "http://tempuri.org/ICaseService/GetExhibitSubFolderByNameResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ExhibitFolderEntity GetExhibitSubFolderByName(Guid parentFolderId, string folderName);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetMediaSubFolderByName", ReplyAction = "http://tempuri.org/ICaseService/GetMediaSubFolderByNameResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        MediaFolderEntity GetMediaSubFolderByName(Guid parentFolderId, string folderName);

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddExhibitFolder", ReplyAction = "http://tempuri.org/ICaseService/AddExhibitFolderResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ExhibitFolderEntity AddExhibitFolder(string name, Guid parentFolderId);

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddMediaFolder", ReplyAction = "http://tempuri.org/ICaseService/AddMediaFolderResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        MediaFolderEntity AddMediaFolder(string name, Guid parentFolderId);

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddMediaPath", ReplyAction = "http://tempuri.org/ICaseService/AddMediaPathResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        MediaPathEntity AddMediaPath(string path, bool includeSubFolder);

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddTranscript", ReplyAction = "http://tempuri.org/ICaseService/AddTranscriptResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        TranscriptEntity AddTranscript(string fileName);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetTranscriptBySignature", ReplyAction = "http://tempuri.org/ICaseService/GetTranscriptBySignatureResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        TranscriptEntity[] GetTranscriptBySignature(Guid signature);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetMediaPaths", ReplyAction = "http://tempuri.org/ICaseService/GetMediaPathsResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        MediaPathEntity[] GetMediaPaths();

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetTranscriptMediaByTranscriptId", ReplyAction = "http://tempuri.org/ICaseService/GetTranscriptMediaByTranscriptIdResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        TranscriptMediaEntity[] GetTranscriptMediaByTranscriptId(Guid transcriptId);

        [OperationContract(Action = "http://tempuri.org/ICaseService/UpdateTranscript", ReplyAction = "http://tempuri.org/ICaseService/UpdateTranscriptResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        void UpdateTranscript(TranscriptEntity transcriptEntity);

        [OperationContract(Action = "http://tempuri.org/ICaseService/GetExhibitPages", ReplyAction = "http://tempuri.org/ICaseService/GetExhibitPagesResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ExhibitPageEntity[] GetExhibitPages(Guid exhibitId);

        [OperationContract(Action = "http://tempuri.org/ICaseService/UpdateExhibitPage", ReplyAction = "http://tempuri.org/ICaseService/UpdateExhibitPageResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        void UpdateExhibitPage(ExhibitPageEntity exhibitPageEntity);

        [OperationContract(Action = "http://tempuri.org/ICaseService/AddExhibitFromFiles", ReplyAction = "http://tempuri.org/ICaseService/AddExhibitFromFilesResponse")]
        [FaultContract(typeof(ExceptionDetail))]
        ExhibitEntity AddExhibitFromFiles(Guid folderId, string[] fileNames);
    }
}
