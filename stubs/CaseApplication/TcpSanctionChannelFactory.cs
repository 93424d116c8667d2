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
        // Mono's tcp listener can miss a connection that arrives as it starts to wait for one, and
        // the client then waits for its answer without end; an open that hangs is made again.
        private static readonly TimeSpan OpenAttempt = TimeSpan.FromSeconds(5);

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

            try
            {
                for (var end = DateTime.UtcNow + timeout; ; )
                {
                    // As in SanctionChannelFactory, each channel has its own factory, which goes with it.
                    var channelFactory = new ChannelFactory<T>(binding, new EndpointAddress(StandInTransport.ToTcpUrl(endpointUrl)));
                    var channel = channelFactory.CreateChannel();
                    var clientChannel = (IClientChannel) channel;
                    clientChannel.OperationTimeout = timeout;
                    EventHandler releaseFactory = (sender, e) => channelFactory.Abort();
                    clientChannel.Closed += releaseFactory;
                    clientChannel.Faulted += releaseFactory;
                    var opening = clientChannel.BeginOpen(null, null);
                    if (opening.AsyncWaitHandle.WaitOne(OpenAttempt))
                    {
                        clientChannel.EndOpen(opening);
                        return channel;
                    }

                    clientChannel.Abort();
                    if (DateTime.UtcNow > end)
                    {
                        throw new TimeoutException("The case application stand-in did not accept the connection.");
                    }
                }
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
