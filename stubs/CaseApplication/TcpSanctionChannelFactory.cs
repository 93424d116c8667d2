// Stand-in for the library's named-pipe transport, which Mono can't open on Linux: the same
// channel over net.tcp to the case application stand-in.
using System;
using System.Net.Sockets;
using System.ServiceModel;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace CaseApplication
{
    public class TcpSanctionChannelFactory<T> : ISanctionChannelFactory<T>
    {
        /// <summary>
        /// A refused connection is thrown as EndpointNotFoundException, as the pipe transport
        /// throws it when nothing listens.
        /// </summary>
        public T CreateAndOpenChannel(string endpointUrl, NetNamedPipeSecurityMode securityMode, int maximumReceivedMessageSize, int maximumBufferSize, TimeSpan timeout)
        {
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = maximumReceivedMessageSize,
                MaxBufferSize = maximumBufferSize,
                SendTimeout = timeout,
                ReceiveTimeout = timeout
            };

            var channelFactory = new ChannelFactory<T>(binding, new EndpointAddress(StandInTransport.ToTcpUrl(endpointUrl)));

            try
            {
                var channel = channelFactory.CreateChannel();
                var clientChannel = (IClientChannel) channel;
                clientChannel.OperationTimeout = timeout;
                clientChannel.Open();
                return channel;
            }
            catch (SocketException exception)
            {
                throw new EndpointNotFoundException(exception.Message, exception);
            }
        }

        public void Release(IDisposable entity)
        {
            entity.Dispose();
        }
    }
}
