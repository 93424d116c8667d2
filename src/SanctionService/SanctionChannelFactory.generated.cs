/*
 * Creates and opens a channel of type T to a named-pipe endpoint with given security, size and
 * timeout limits, and releases disposables.
 */
namespace ZalsaRen.Integration.Sanction.SanctionService
{
	using System;
	using System.ServiceModel;
	
	
	public interface ISanctionChannelFactory<T>
	{
		T CreateAndOpenChannel(string endpointUrl, NetNamedPipeSecurityMode securityMode, int maximumReceivedMessageSize, int maximumBufferSize, System.TimeSpan timeout);
		
		void Release(IDisposable entity);
	}
}
