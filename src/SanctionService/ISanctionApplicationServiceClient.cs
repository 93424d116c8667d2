using System;
using ZalsaRen.Integration.Sanction.SanctionApplicationService;


namespace ZalsaRen.Integration.Sanction.SanctionService
{
    /// <summary>
    /// Interface for sanction service client service
    /// </summary>
    public interface ISanctionApplicationServiceClient : IDisposable
    {
        /// <summary>
        /// Disposing this client is expected to release the underlying service proxy.
        /// </summary>
        IApplicationService Service { get; }
    }
}
