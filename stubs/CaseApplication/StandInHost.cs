// Stand-in for the desktop case application: hosts a case's two services on net.tcp, because
// the named-pipe transport the real application uses does not run under Mono.
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace CaseApplication
{
    public static class StandInHost
    {
        public const string ApplicationServicePath = "SanctionServices";
        public const string CaseServicePath = "SanctionServices/Case";

        /// <summary>
        /// Opens both services of the case on localhost at the port; dispose the host to stop them.
        /// </summary>
        public static ServiceHost Open(StandInCase standInCase, int port)
        {
            var baseAddress = string.Format("net.tcp://localhost:{0}/", port);
            // Each part of the library holds its own sessions, more than the default limits allow.
            var binding = new NetTcpBinding(SecurityMode.None) { MaxConnections = 1000 };
            var host = new ServiceHost(standInCase);
            host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 1000 });
            host.AddServiceEndpoint(typeof(IApplicationService), binding, baseAddress + ApplicationServicePath);
            // Mono opens one listener per listen address, so the case service listens at the
            // application service's address; messages still reach it by their own address.
            host.AddServiceEndpoint(typeof(ICaseService), binding, baseAddress + CaseServicePath,
                new Uri(baseAddress + ApplicationServicePath));
            host.Open();
            return host;
        }
    }
}
