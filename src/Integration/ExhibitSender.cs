/*
 * Sends one client exhibit to a case service, returns the resulting case record id, and counts
 * each outcome in a result object the caller supplies. SendExhibit first stores per-call state in
 * fields: the case service, the converted app and exhibit ids, the options and the target folder
 * id. Every later private helper reads those fields rather than parameters, so overlapping calls
 * on one instance would share them. It then looks up an existing application link; if the exhibit
 * is already linked and the duplicate is declined, it returns the linked id. Otherwise the exhibit
 * is uploaded, updated, renamed, linked if new and its pages updated, and any failure is
 * classified, then logged, swallowed or rethrown.
 */
namespace ZalsaRen.Integration.Sanction.Integration
{
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;

    using ZalsaRen.Integration.Sanction.FileUtils;
    using ZalsaRen.Integration.Sanction.GuidUtils;
    using ZalsaRen.Integration.Sanction.ComFacade;
    using ZalsaRen.Integration.Sanction.SanctionService;
    using ZalsaRen.Integration.Sanction.SanctionCaseService;

    public class ExhibitSender : IExhibitSender
    {
        private readonly ICaseServiceProvider caseServiceProvider;
        private readonly IExhibitPagesUpdater exhibitPagesUpdater;
        private readonly IFaultExceptionResolver faultExceptionResolver;
        private readonly IFileOperations fileOperations;
        private readonly ILogItemFactory logItemFactory;
        private readonly ISanctionFolderProvider sanctionFolderProvider;
        private readonly ISanctionNameValidator sanctionNameValidator;
        private readonly IStackTraceProvider stackTraceProvider;
        private readonly ITextToGuidConverter textToGuidConverter;
        private readonly IFileAccessAnalysis fileAccessAnalysis;

        /// <summary>
        /// Per-call state, overwritten by Initialize at the start of each SendExhibit and read by
        /// the helpers below.
        /// </summary>
        private IOptions options;

        private Guid clientAppId;
        private IExhibit clientExhibit;
        private Guid clientExhibitId;

        private ISanctionCaseService sanctionCase;
        private Guid sanctionFolderId;

        public ExhibitSender(
            ICaseServiceProvider caseServiceProvider,
            ITextToGuidConverter textToGuidConverter,
            ISanctionFolderProvider sanctionFolderProvider,
            IFaultExceptionResolver faultExceptionResolver,
            ILogItemFactory logItemFactory,
            IFileOperations fileOperations,
            ISanctionNameValidator sanctionNameValidator,
            IStackTraceProvider stackTraceProvider,
            IExhibitPagesUpdater exhibitPagesUpdater,
            IFileAccessAnalysis fileAccessAnalysis)
        {
            this.caseServiceProvider = caseServiceProvider;
            this.textToGuidConverter = textToGuidConverter;
            this.sanctionFolderProvider = sanctionFolderProvider;
            this.faultExceptionResolver = faultExceptionResolver;
            this.logItemFactory = logItemFactory;
            this.fileOperations = fileOperations;
            this.sanctionNameValidator = sanctionNameValidator;
            this.exhibitPagesUpdater = exhibitPagesUpdater;
            this.stackTraceProvider = stackTraceProvider;
            this.fileAccessAnalysis = fileAccessAnalysis;
        }

        /// <summary>
        /// ConfirmDuplicateExhibit calls this when an already linked exhibit has PromptOnDuplicate
        /// set; CallerDidNotHandleError uses it only when it also implements
        /// ISendToSanctionCallbacks2.
        /// </summary>
        public ISendToSanctionCallbacks Callbacks { get; set; }

        /// <summary>
        /// The return value depends on the path. A skipped duplicate returns the existing linked
        /// id, a successful upload returns the new id, and a swallowed error returns Guid.Empty.
        /// Example: a linked exhibit with PromptOnDuplicate false increments ExhibitsExisting and
        /// returns the linked id without any upload.
        /// </summary>
        public Guid SendExhibit(
            string appId,
            string appName,
            IExhibit exhibit,
            IOptions options,
            ISendResult sendResult)
        {
            this.Initialize(appId, exhibit, options);

            Guid sanctionRecordId;
            // A lookup fault other than link-not-found propagates from here, before anything is
            // uploaded.
            var exhibitWasPreviouslySent = this.ExhibitWasPreviouslySent(out sanctionRecordId);
            // Because of short-circuiting, DoNotSendDuplicateExhibit, and so the callback prompt,
            // runs only for exhibits that are already linked.
            if (exhibitWasPreviouslySent && this.DoNotSendDuplicateExhibit())
            {
                sendResult.ExhibitsExisting += 1;
                return sanctionRecordId;
            }

            // A linked exhibit reaches here only after the caller confirmed the duplicate; the
            // flag then keeps a second link from being added.
            sanctionRecordId = this.SendExhibitToSanction(exhibit, sendResult, exhibitWasPreviouslySent);
            return sanctionRecordId;
        }

        private bool AccessDeniedToExhibitFile(IExhibit exhibit)
        {
            return this.fileAccessAnalysis.AccessDeniedToFile(exhibit.Filename);
        }

        private void AddApplicationLink(ExhibitEntity sanctionExhibit)
        {
            this.sanctionCase.AddApplicationLink(this.clientAppId, this.clientExhibitId, sanctionExhibit.Id);
        }

        private void AddErrorLogItem(ISendResult sendResult, IExhibit exhibit,
            AddExhibitError error, Exception exception)
        {
            var logItem = this.CreateLogItemForException(exhibit, error, exception);
            sendResult.ErrorLog.Items.Add(logItem);
        }

        /// <summary>
        /// Uses the multi-file upload when Pages has at least one entry, and in that case Filename
        /// is not uploaded; otherwise it uploads the single Filename.
        /// </summary>
        private ExhibitEntity AddExhibit()
        {
            if (this.ExhibitHasMultiplePages())
            {
                return this.AddSanctionExhibitFromFiles();
            }
            
            return this.AddSanctionExhibit();
        }

        private ExhibitEntity AddSanctionExhibit()
        {
            return sanctionCase.AddExhibit(sanctionFolderId, this.clientExhibit.Filename);
        }
        
        private ExhibitEntity AddSanctionExhibitFromFileNames(List<string> fileNames)
        {
            return sanctionCase.AddExhibitFromFiles(sanctionFolderId, fileNames.ToArray());
        }
        
        private ExhibitEntity AddSanctionExhibitFromFiles()
        {
            var fileNames = this.GetExhibitPagesFileNames();
            return this.AddSanctionExhibitFromFileNames(fileNames);
        }

        /// <summary>
        /// Returns the negation of the callback's out flag. A flag of true therefore makes
        /// SendExhibitToSanction return Guid.Empty without counting, logging or rethrowing. With no
        /// ISendToSanctionCallbacks2 the result is true and the error-mode handling applies.
        /// </summary>
        private bool CallerDidNotHandleError(IExhibit exhibit, AddExhibitError error, Exception exception)
        {
            var callbacks2 = this.Callbacks as ISendToSanctionCallbacks2;
            if (callbacks2 != null)
            {
                bool handleErrorInternally;
                callbacks2.AddExhbitErrorNotify(exhibit, error, exception.Message, out handleErrorInternally);
                return !handleErrorInternally;
            }

            return true;
        }

        private bool ConfirmDuplicateExhibit()
        {
            return this.Callbacks.ShouldAddDuplicateExhibit(this.clientExhibit);
        }

        private Guid ConvertToGuid(string text)
        {
            return this.textToGuidConverter.ConvertToGuid(text);
        }

        private ILogItem CreateLogItem(string message, string details)
        {
            return this.logItemFactory.Create(message, details);
        }

        private ILogItem CreateLogItemForException(IExhibit exhibit, AddExhibitError error, Exception exception)
        {
            var message = this.GetLogItemMessageForError(error);
            var details = this.GetLogItemDetailsForException(exhibit, exception);
            return this.CreateLogItem(message, details);
        }

        /// <summary>
        /// Returns true whenever PromptOnDuplicate is false, so duplicates are skipped without
        /// asking. When the flag is true, the callback is asked, and a false answer also skips the
        /// send.
        /// </summary>
        private bool DoNotSendDuplicateExhibit()
        {
            return !this.PromptOnDuplicateExhibit() || !this.ConfirmDuplicateExhibit();
        }

        private bool ExhibitFileDoesNotExist(IExhibit exhibit)
        {
            return !this.fileOperations.FileExists(exhibit.Filename);
        }

        private bool ExhibitHasMultiplePages()
        {
            return this.clientExhibit.Pages != null && this.clientExhibit.Pages.Count > 0;
        }

        /// <summary>
        /// A successful link lookup counts as previously sent. Only a fault the resolver classifies
        /// as link-not-found yields false with Guid.Empty; other faults are rethrown, and other
        /// exception types are not caught.
        /// </summary>
        private bool ExhibitWasPreviouslySent(out Guid sanctionRecordId)
        {
            try
            {
                sanctionRecordId = this.GetApplicationLinkForExhibit();
                return true;
            }
            catch (FaultException e)
            {
                if (!this.IsApplicationLinkNotFound(e))
                {
                    throw;
                }
            }

            sanctionRecordId = Guid.Empty;
            return false;
        }

        /// <summary>
        /// Only FaultException is classified; every other exception maps to Unknown. An
        /// invalid-file fault wins over a file-load fault. A file-load fault probes the local file:
        /// denied access comes first, then a missing file, and a file that exists and is readable
        /// still maps to FileNotAccessible.
        /// </summary>
        private AddExhibitError GetAddExhibitError(IExhibit exhibit, Exception e)
        {
            if (e is FaultException)
            {
                var fault = e as FaultException;

                if (this.IsInvalidFileFault(fault))
                {
                    return AddExhibitError.FileUnsupportedFormat;
                }

                if (this.IsFileLoadFault(fault))
                {
                    if (this.AccessDeniedToExhibitFile(exhibit))
                    {
                        return AddExhibitError.FileNotAccessible;
                    }
                    
                    if (this.ExhibitFileDoesNotExist(exhibit))
                    {                        
                        return AddExhibitError.FileDoesNotExist;
                    }

                    return AddExhibitError.FileNotAccessible;
                }
            }

            return AddExhibitError.Unknown;
        }
        
        private Guid GetApplicationLinkForExhibit()
        {
            return this.sanctionCase.GetAppplicationLink(this.clientAppId, this.clientExhibitId).ItemId;
        }

        /// <summary>
        /// Keeps the pages' index order and adds each Filename exactly as given, without filtering.
        /// </summary>
        private List<string> GetExhibitPagesFileNames()
        {
            var fileNames = new List<string>();
            for (int i = 0; i < this.clientExhibit.Pages.Count; ++i)
            {
                fileNames.Add(this.clientExhibit.Pages[i].Filename);
            }
            return fileNames;
        }

        /// <summary>
        /// Builds the second log column from the exhibit's name and file, the exception message and
        /// a stack trace taken from the provider rather than read directly.
        /// </summary>
        private string GetLogItemDetailsForException(IExhibit exhibit, Exception exception)
        {
            return string.Format(
                "Exhibit Name: {0}; Exhibit File: {1}; Error Details: {2}; Stack Trace: {3}",
                    exhibit.Name,
                    exhibit.Filename,
                    exception.Message,
                    this.stackTraceProvider.GetStackTrace(exception));
        }

        /// <summary>
        /// Any value not listed, including Unknown, gets the generic message.
        /// </summary>
        private string GetLogItemMessageForError(AddExhibitError error)
        {
            switch (error)
            {
                case AddExhibitError.FileDoesNotExist:
                    return "Exhibit does not exist in the specified path.";
                case AddExhibitError.FileNotAccessible:
                    return "Exhibit is not accessible in the specified path.";
                case AddExhibitError.FileUnsupportedFormat:
                    return "Exhibit is an unsupported file format.";
                default:
                    return "Unknown error sending exhibit.";
            }
        }

        private ISanctionCaseService GetSanctionCase()
        {
            return this.caseServiceProvider.GetCaseService();
        }

        /// <summary>
        /// Runs at the start of every SendExhibit and overwrites all per-call fields. The folder is
        /// created or looked up here, before the duplicate check, so even a skipped duplicate
        /// resolves its folder. Exceptions thrown here are outside SendExhibitToSanction's handler
        /// and reach the caller directly.
        /// </summary>
        private void Initialize(string appId, IExhibit exhibit, IOptions options)
        {
            this.sanctionCase = this.GetSanctionCase();

            this.clientAppId = this.ConvertToGuid(appId);
            this.clientExhibitId = this.ConvertToGuid(exhibit.Id);
            this.clientExhibit = exhibit;
            this.options = options;

            this.sanctionFolderId = this.ResolveFolderForExhibit(exhibit);
        }

        private bool IsApplicationLinkNotFound(FaultException exception)
        {
            return this.faultExceptionResolver.IsApplicationLinkNotFound(exception);
        }
        
        private bool IsFileLoadFault(FaultException exception)
        {
            return this.faultExceptionResolver.IsFileLoadFault(exception);
        }
        
        private bool IsInvalidFileFault(FaultException exception)
        {
            return this.faultExceptionResolver.IsInvalidFileFault(exception);
        }

        private bool PromptOnDuplicateExhibit()
        {
            return this.clientExhibit.PromptOnDuplicate;
        }

        /// <summary>
        /// The client's name goes through the validator first, then one case-service call renames
        /// the exhibit and its pages.
        /// </summary>
        private void RenameSanctionExhibit(ExhibitEntity sanctionExhibit)
        {
            var name = this.ValidateName(this.clientExhibit.Name);
            this.RenameExhibitAndExhibitPages(sanctionExhibit.Id, name);
        }

        private void RenameExhibitAndExhibitPages(Guid id, string name)
        {
            this.sanctionCase.RenameExhibitAndExhibitPages(id, name);
        }

        private Guid ResolveFolderForExhibit(IExhibit exhibit)
        {
            return this.sanctionFolderProvider.CreateOrLookupFolderId(exhibit.Folder);
        }

        /// <summary>
        /// The steps run in order: upload, copy properties, rename, link (only if not previously
        /// sent), update pages. If a later step throws, nothing here removes the exhibit already
        /// uploaded. A confirmed duplicate gets a fresh upload whose new id is returned, but no
        /// link is added for it.
        /// </summary>
        private Guid SendExhibitToSanction(IExhibit exhibit, ISendResult sendResult, bool exhibitWasPreviouslySent)
        {
            try
            {
                var sanctionExhibit = AddExhibit();

                this.SetExhbitProperties(sanctionExhibit);
                this.RenameSanctionExhibit(sanctionExhibit);

                if (!exhibitWasPreviouslySent)
                {
                    this.AddApplicationLink(sanctionExhibit);
                }

                this.UpdateExhibitPages(sanctionExhibit.Id, exhibit);

                sendResult.ExhibitsAdded += 1;
                return sanctionExhibit.Id;
            }
            catch (Exception e)
            {
                // Every exception type lands here. If the callback took the error, the result is
                // Guid.Empty with nothing counted or logged. Under ContinueOnError, ExhibitsError
                // is incremented, a log item is added and Guid.Empty is returned. Under any other
                // error mode the exception is rethrown with its original stack.
                var error = this.GetAddExhibitError(exhibit, e);
                if (this.CallerDidNotHandleError(exhibit, error, e))
                {
                    if (this.options.ErrorMode == SendToSanctionErrorMode.ContinueOnError)
                    {
                        sendResult.ExhibitsError += 1;
                        this.AddErrorLogItem(sendResult, exhibit, error, e);
                        return Guid.Empty;
                    }
                    
                    throw;
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Copies the description and both exhibit numbers onto the returned entity and persists
        /// them with UpdateExhibit; the name is set separately by RenameSanctionExhibit.
        /// </summary>
        private void SetExhbitProperties(ExhibitEntity sanctionExhibit)
        {
            sanctionExhibit.Description = this.clientExhibit.Description;
            sanctionExhibit.ExhibitNumber = this.clientExhibit.ExhibitNumber;
            sanctionExhibit.TrialExhibitNumber = this.clientExhibit.ExhibitNumberTrial;

            this.sanctionCase.UpdateExhibit(sanctionExhibit);
        }

        /// <summary>
        /// Runs after linking, passing the case exhibit id with BatesBegin and both exhibit numbers
        /// to the pages updater.
        /// </summary>
        private void UpdateExhibitPages(Guid id, IExhibit exhibit)
        {
            this.exhibitPagesUpdater.UpdatePages(id,
                exhibit.BatesBegin, exhibit.ExhibitNumber, exhibit.ExhibitNumberTrial);
        }

        private string ValidateName(string name)
        {
            return this.sanctionNameValidator.MakeValidEntityName(name);
        }
    }
}
