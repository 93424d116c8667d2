/*
 * Gives access to an ICaseService through Service; as an IDisposable, callers dispose it when
 * finished.
 */
namespace ZalsaRen.Integration.Sanction.SanctionService
{
	using System;
	using System.ServiceModel;
	using ZalsaRen.Integration.Sanction.SanctionCaseService;
	
	
	public interface ISanctionCaseServiceClient : IDisposable
	{
		ZalsaRen.Integration.Sanction.SanctionCaseService.ICaseService Service { get; }
	}
}
