using System;
using System.ServiceModel;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// Classifies faults by their fault code name only, compared case-insensitively in the
    /// invariant culture.
    /// </summary>
    public class SanctionFaultExceptionResolver : IFaultExceptionResolver
    {
        private const string FileLoadFaultName = "FileLoadFault";
        private const string InvalidFileFaultName = "InvalidFileFault";
        private const string ItemNotFoundFaultName = "ItemNotFoundFault";

        #region IFaultExceptionResolver Members

        /// <summary>
        /// Determines if an ItemNotFoundFault exception has occurred.
        /// </summary>
        public bool IsApplicationLinkNotFound(FaultException exception)
        {
            // This check, IsFolderWithNameNotFound and IsTranscriptWithSignatureNotFound all match
            // ItemNotFoundFault. They cannot tell which item was missing, so the caller's context
            // decides.
            return ExceptionCodeNameIs(exception, ItemNotFoundFaultName);
        }

        /// <summary>
        /// Determines if a FileLoadFault exception has occurred.
        /// </summary>
        public bool IsFileLoadFault(FaultException exception)
        {
            return ExceptionCodeNameIs(exception, FileLoadFaultName);
        }

        /// <summary>
        /// Determines if an ItemNotFoundFault exception has occurred.
        /// </summary>
        public bool IsFolderWithNameNotFound(FaultException exception)
        {
            return ExceptionCodeNameIs(exception, ItemNotFoundFaultName);
        }

        /// <summary>
        /// Determines if an InvalidFileFault exception has occurred.
        /// </summary>
        public bool IsInvalidFileFault(FaultException exception)
        {
            return ExceptionCodeNameIs(exception, InvalidFileFaultName);
        }

        /// <summary>
        /// Determines if an ItemNotFoundFault exception has occurred.
        /// </summary>
        public bool IsTranscriptWithSignatureNotFound(FaultException exception)
        {
            return ExceptionCodeNameIs(exception, ItemNotFoundFaultName);
        }

        #endregion

        private bool ExceptionCodeNameIs(FaultException exception, String codeName)
        {
            return exception.Code.Name.Equals(codeName, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
