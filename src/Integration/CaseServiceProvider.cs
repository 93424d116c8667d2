/*
 * Hands out a case service object only after the application service reports an open case, and
 * owns the two service clients it is given. GetCaseService calls IsCaseOpen in a loop. After each
 * negative answer it asks the client notifications whether to retry, and it throws
 * CaseNotOpenException when they say no. The case service is built lazily from the case client's
 * Service and then reused. Dispose releases both clients and sets their fields to null.
 */
using System;
using ZalsaRen.Integration.Sanction.Exceptions;
using ZalsaRen.Integration.Sanction.PerfMon;
using ZalsaRen.Integration.Sanction.SanctionApplicationService;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    /// <summary>
    /// This provides the client with an object to call the Sanction Case Service.
    /// </summary>
    public class CaseServiceProvider : ICaseServiceProvider, IDisposable
    {
        private readonly IClientNotifications clientNotifications;
        /// <summary>
        /// Set to true by the first Dispose call, so later calls skip disposing the clients.
        /// </summary>
        private bool disposed;
        private ISanctionApplicationServiceClient sanctionApplicationClient;
        private ISanctionCaseServiceClient sanctionCaseClient;
        private ISanctionCaseService caseService;
        private ITaskStopwatchRepository taskStopwatchRepository;

        public CaseServiceProvider(
            ISanctionApplicationServiceClient sanctionApplicationClient,
            ISanctionCaseServiceClient sanctionCaseClient,
            IClientNotifications clientNotifications,
            ITaskStopwatchRepository taskStopwatchRepository)
        {
            this.sanctionApplicationClient = sanctionApplicationClient;
            this.sanctionCaseClient = sanctionCaseClient;
            this.clientNotifications = clientNotifications;
            this.taskStopwatchRepository = taskStopwatchRepository;
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and does not touch the
        /// managed clients.
        /// </summary>
        ~CaseServiceProvider()
        {
            Dispose(false);
        }

        #region ICaseServiceProvider Members

        /// <summary>
        /// Gets an interface to the Sanction Case Service
        /// </summary>
        /// <returns>an interface to the Sanction Case Service</returns>
        public ISanctionCaseService GetCaseService()
        {
            // Each pass asks the application service again. The loop ends only when a case is open
            // or when the notifications decline a retry, so it repeats for as long as retries are
            // accepted.
            while (CaseIsNotOpen())
            {
                if (CaseNotOpenShouldNotRetry())
                {
                    throw new CaseNotOpenException();
                }
            }

            // Built on the first successful call and cached, so later calls return the same
            // instance.
            if (caseService == null)
            {
                caseService = new SanctionService.SanctionCaseService(sanctionCaseClient.Service, taskStopwatchRepository);
            }

            return caseService;
        }

        #endregion

        private bool CaseIsNotOpen()
        {
            return !GetApplicationService().IsCaseOpen();
        }

        private bool CaseNotOpenShouldNotRetry()
        {
            return !clientNotifications.CaseNotOpenShouldRetry();
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the resources associated with the case service
        /// client connections.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the finalizer from running Dispose(false) again after
            // the clients have been released.
            GC.SuppressFinalize(this);
        }

        #endregion

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    DisposeApplicationClient();
                    DisposeCaseClient();
                }
            }
            disposed = true;
        }

        private void DisposeApplicationClient()
        {
            if (sanctionApplicationClient != null)
            {
                sanctionApplicationClient.Dispose();
                // Nulling the field makes a repeated dispose do nothing for this client.
                sanctionApplicationClient = null;
            }
        }

        private void DisposeCaseClient()
        {
            if (sanctionCaseClient != null)
            {
                sanctionCaseClient.Dispose();
                sanctionCaseClient = null;
            }
        }

        private IApplicationService GetApplicationService()
        {
            try
            {
                // Reading Service can raise either exception below. Each is reported to the client
                // notifications and then rethrown unchanged, so GetCaseService still fails.
                return sanctionApplicationClient.Service;
            }
            catch (SanctionNotInstalledException)
            {
                clientNotifications.SanctionNotInstalled();
                throw;
            }
            catch (SanctionApplicationServiceConnectionException exception)
            {
                clientNotifications.UnexpectedException(exception);
                throw;
            }
        }
    }
}
