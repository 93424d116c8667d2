/*
 * Points the shared client base at the case endpoint. It keeps the base's direct connection, so
 * nothing is launched when the endpoint can't be reached.
 */
using ZalsaRen.Integration.Sanction.SanctionCaseService;

namespace ZalsaRen.Integration.Sanction.SanctionService
{
	public class SanctionCaseServiceClient : SanctionServiceClient<ICaseService>, ISanctionCaseServiceClient
	{
		public SanctionCaseServiceClient(ISanctionChannelFactory<ICaseService> channelFactory)
			: base(channelFactory)
		{

		}

		public override string EndpointUrl
		{
			get { return "net.pipe://localhost/SanctionServices/Case"; }
		}
	}
}
