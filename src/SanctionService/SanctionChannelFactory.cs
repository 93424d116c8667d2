using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ZalsaRen.Integration.Sanction.SanctionService
{
	public class SanctionChannelFactory<T> : ISanctionChannelFactory<T>
	{
		/// <summary>
		/// The same timeout governs open, send, receive and per-operation limits, and the channel is
		/// opened before it is returned, so connection failures surface here.
		/// </summary>
		public T CreateAndOpenChannel(string endpointUrl, NetNamedPipeSecurityMode securityMode, int maximumReceivedMessageSize, int maximumBufferSize, TimeSpan timeout)
		{
			var binding = new NetNamedPipeBinding(securityMode)
				              {
					              MaxReceivedMessageSize = maximumReceivedMessageSize,
								  MaxBufferSize = maximumBufferSize,
								  OpenTimeout = timeout,
								  SendTimeout = timeout,
								  ReceiveTimeout = timeout
				              };

			var endpointAddress = new EndpointAddress(endpointUrl);

			var channelFactory = new ChannelFactory<T>(binding, endpointAddress);

			var channel = channelFactory.CreateChannel();

			// A channel from ChannelFactory implements IClientChannel, which exposes
			// OperationTimeout and Open.
			var clientChannel = channel as IClientChannel;

			clientChannel.OperationTimeout = timeout;

			// The factory serves only this channel, so it goes when the channel is closed, as
			// Release does, or faults, as a failed open does.
			EventHandler releaseFactory = (sender, e) => channelFactory.Abort();
			clientChannel.Closed += releaseFactory;
			clientChannel.Faulted += releaseFactory;

			clientChannel.Open();

			return channel;
		}

		public void Release(IDisposable entity)
		{
			entity.Dispose();
		}
	}
}
