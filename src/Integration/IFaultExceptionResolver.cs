/*
 * Classifies WCF FaultExceptions into known cases, each predicate answering whether a fault means
 * a missing folder name, transcript signature or application link, an invalid file, or a file load
 * failure.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface IFaultExceptionResolver
    {
        bool IsFolderWithNameNotFound(FaultException exception);
        bool IsTranscriptWithSignatureNotFound(FaultException exception);
        bool IsApplicationLinkNotFound(FaultException exception);
        bool IsInvalidFileFault(FaultException exception);
        bool IsFileLoadFault(FaultException exception);
    }
}
