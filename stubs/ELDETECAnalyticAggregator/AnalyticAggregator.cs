// Stand-in for the outside ELDETEC.AnalyticAggregator client assembly (not in the repository): the event record, the
// client and its HTTP transport. Plain: nothing is sent to any host, so a send that asks for its status gets
// ServiceUnavailable (no aggregator reached).
using System;
using System.Net;
using System.Threading.Tasks;
using ELDETEC.AnalyticAggregator.Shared;

namespace ELDETEC.AnalyticAggregator.Shared
{
	public enum AnalyticAggregatorEventTypeEnum { Information, Warning, Error }

	public class AnalyticInfo
	{
		public string AnalyticName, ClientId, ClientName, ClientVersion, CountryCode, OfficeCode, UserName, TenantId;
		public string FreeText1, FreeText2, FreeText3, FreeText4, FreeText5;
		public Guid? SessionId, UserId;
		public DateTime DateStamp;
		public double Duration;
		public AnalyticAggregatorEventTypeEnum EventType;
	}
}

namespace ELDETEC.AnalyticAggregator.Client
{
	public interface IAggregatorClient
	{
		bool SendingOn { get; set; }
		void SendSingleEvent(AnalyticInfo info);
		Task<HttpStatusCode> SendSingleEventAndGetStatusAsync(AnalyticInfo info);
	}

	public class HttpTransportStandalone
	{
		public string TokenEndpoint, TokenClientId, TokenOpenWord, AnalyticAggregatorEndPoint;
	}

	public class AnaliticAggregatorClient : IAggregatorClient
	{
		public AnaliticAggregatorClient(HttpTransportStandalone transport) { }
		public bool SendingOn { get; set; }
		public void SendSingleEvent(AnalyticInfo info) { }
		public Task<HttpStatusCode> SendSingleEventAndGetStatusAsync(AnalyticInfo info) => Task.FromResult(HttpStatusCode.ServiceUnavailable);
	}
}

namespace ELDETEC.AnalyticAggregator.Client.Helpers
{
	public static class HostingInfoHelper
	{
		public static AnalyticInfo GetHostingInfo() => new AnalyticInfo();
	}
}
