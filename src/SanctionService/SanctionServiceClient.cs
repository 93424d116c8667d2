/*
 * Lazily opens and caches one service channel and rebuilds it after Dispose. Service calls the
 * overridable ConnectToService on first use. CreateChannel passes the subclass endpoint and the
 * current property values to the channel factory, so property changes only affect channels opened
 * afterward.
 */
using System;
using System.ServiceModel;

namespace ZalsaRen.Integration.Sanction.SanctionService
{
	public abstract class SanctionServiceClient<T> : IDisposable
	{
		private readonly ISanctionChannelFactory<T> channelFactory;

		private T service;

		public SanctionServiceClient(ISanctionChannelFactory<T> channelFactory)
		{
			this.channelFactory = channelFactory;
			MaximumBufferSize = Int32.MaxValue;
			MaximumReceivedMessageSize = Int32.MaxValue;
			SecurityMode = NetNamedPipeSecurityMode.None;
			// By default message sizes are set to Int32.MaxValue, the pipe has no security, and
			// the timeout is five minutes.
			Timeout = TimeSpan.FromMinutes(5);
		}

		~SanctionServiceClient()
		{
			Dispose();
		}

		public int MaximumBufferSize { get; set; }

		public int MaximumReceivedMessageSize { get; set; }

		public NetNamedPipeSecurityMode SecurityMode { get; set; }

		public T Service
		{
			get
			{
				if (service == null)
				{
					service = ConnectToService();
				}
				return service;
			}
		}

		public TimeSpan Timeout { get; set; }

		public abstract string EndpointUrl { get; }

		#region IDisposable Members
		public void Dispose()
		{
			if (service != null)
			{
				try
				{
					// The field is cleared even if release throws, and the outer catch swallows
					// any error, so Dispose doesn't throw and the next Service access opens a new
					// channel.
					try
					{
					    channelFactory.Release((object)service as IDisposable);
					}
					finally
					{
						service = default(T);
					}

				}
				catch {}
			}
		}
		#endregion

		protected virtual T ConnectToService()
		{
			return CreateChannel();
		}

		protected T CreateChannel()
		{
			return channelFactory.CreateAndOpenChannel(EndpointUrl, SecurityMode, MaximumReceivedMessageSize, MaximumBufferSize, Timeout);
		}
	}
}
