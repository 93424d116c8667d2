// Stand-in for the library's named-pipe transport: puts TcpSanctionChannelFactory in the
// library's container in place of the pipe channel factory.
using System;
using Castle.MicroKernel.Registration;
using ZalsaRen.Integration.Sanction.IoC;
using ZalsaRen.Integration.Sanction.SanctionService;

namespace CaseApplication
{
    public static class StandInTransport
    {
        private const string PipeAddress = "net.pipe://localhost/";

        public static int Port
        {
            get { return int.Parse(Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "8730"); }
        }

        /// <summary>
        /// Takes a reference to the library's container (release it with
        /// WindsorContainerHolder.DisposeInstance) and makes the tcp channel factory its default.
        /// </summary>
        public static void Install()
        {
            WindsorContainerHolder.CreateInstance();
            WindsorContainerHolder.Instance.Register(Component.For(typeof(ISanctionChannelFactory<>))
                .ImplementedBy(typeof(TcpSanctionChannelFactory<>)).IsDefault().LifeStyle.Transient);
        }

        public static string ToTcpUrl(string pipeUrl)
        {
            return pipeUrl.Replace(PipeAddress, string.Format("net.tcp://localhost:{0}/", Port));
        }
    }
}
