/*
 * Disposable contract that hands out an ISanctionCaseService for case operations.
 */
using System;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace ZalsaRen.Integration.Sanction.Integration
{
    public interface ICaseServiceProvider : IDisposable
    {
        ISanctionCaseService GetCaseService();
    }
}
