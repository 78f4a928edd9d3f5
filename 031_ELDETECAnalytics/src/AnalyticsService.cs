/*
 * Keeps process-wide analytics state in static properties and sends events through one shared
 * aggregator client. Initialize stores the session, user and app details and resolves endpoints
 * and credentials through AnalyticsEnvironmentService. It builds the client at most once and sends
 * a startup event when the feature is on. SendSingleEvent and SendPerformanceEvent need that
 * client: they stamp each event with the stored details in DecorateInfo and pass it to
 * SendAnalyticInfo, which can switch all sending off after a non-OK status. Initialize must run
 * before either send method.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using ELDETEC.AnalyticAggregator.Client;
using ELDETEC.AnalyticAggregator.Shared;
using ELDETEC.AnalyticAggregator.Client.Helpers;
using ELDETEC.Analytics.Source;

namespace ELDETEC.Analytics
{
    public static class AnalyticsService
    {
        public static string ClientAppId { get; private set; }
        public static string ClientVersion { get; private set; }
        public static string CountryCode { get; private set; }
        public static string SearchInformation { get; private set; }
        public static string OfficeCode { get; private set; }
        public static Guid? SessionGuid { get; private set; }
        public static Guid? UserGuid { get; private set; }
        public static string UserName { get; private set; }
        public static bool IsFeatureEnabled { get; private set; }
        /// <summary>
        /// Formats with "B", which gives braces and hyphens, then uppercases the hex digits;
        /// returns an empty string until Initialize sets the GUID.
        /// </summary>
        public static string SessionGuidString { get { return SessionGuid == null ? string.Empty : SessionGuid.Value.ToString("B").ToUpper(); } }
        public static string UserGuidString { get { return UserGuid == null ? string.Empty : UserGuid.Value.ToString("B").ToUpper(); } }

        private static readonly object Locker = new object();
        /// <summary>
        /// Volatile so that the unlocked null check in Initialize sees a client published by
        /// another thread; stays null until InitializeAnalyticsClient gets past its constructor.
        /// </summary>
        private static volatile IAggregatorClient aggregatorClient;
        public static IAggregatorClient AnalyticsClient { get { return aggregatorClient; } }
        /// <summary>
        /// Replaced on every Initialize call, but its endpoints and credentials are read only when
        /// the client is built.
        /// </summary>
        private static AnalyticsEnvironmentService environmentService;

        /// <summary>
        /// Every call overwrites the static properties, but the client is built only once. A later
        /// call with a different isFeatureEnabled changes IsFeatureEnabled without touching the
        /// existing client's SendingOn.
        /// </summary>
        public static void Initialize(Guid sessionGuidId,
                                        string clientAppId,
                                        string environmentString,
                                        string clientVersion,
                                        string countryCode,
										Guid userGuid,
                                        bool isFeatureEnabled,
                                        bool shutOffAfterAnyFailure,
                                        string searchInformation,
                                        string freeText1 = null,
                                        string freeText2 = null,
                                        string freeText3 = null,
                                        string freeText4 = null,
                                        string freeText5 = null)
        {
            environmentService = new AnalyticsEnvironmentService();
            environmentService.Initialize(environmentString);
            // The enum name is appended: clientAppId "Viewer" with environmentString "staging"
            // gives "Viewer.Staging", and an unparsable string gives "Viewer.Prod".
            ClientAppId = string.Format("{0}.{1}", clientAppId, environmentService.Environment);
            ClientVersion = clientVersion;
            CountryCode = countryCode;
			SearchInformation = searchInformation;
            SessionGuid = sessionGuidId;
			UserGuid = userGuid;
            IsFeatureEnabled = isFeatureEnabled;
            ShutOffAfterAnyFailure = shutOffAfterAnyFailure;
            
            // Double-checked locking: the outer test skips the lock once a client exists, and the
            // inner test stops two threads that both saw null from each building a client.
            if (aggregatorClient == null)
            {
                lock (Locker)
                {
                    if (aggregatorClient == null)
                        InitializeAnalyticsClient(freeText1, freeText2, freeText3, freeText4, freeText5);
                }
            }
        }

        /// <summary>
        /// Decides whether sends made through SendSingleEvent and SendPerformanceEvent wait for the
        /// HTTP status and disable analytics on a failure.
        /// </summary>
        private static bool ShutOffAfterAnyFailure { get; set; }

        private static void InitializeAnalyticsClient(string freeText1 = null,
                                                    string freeText2 = null,
                                                    string freeText3 = null,
                                                    string freeText4 = null,
                                                    string freeText5 = null)
        {
            // Any exception is swallowed. If it is thrown before the client is assigned,
            // aggregatorClient stays null and the next Initialize call tries again. If it is
            // thrown during the startup send, the client is kept.
            try
            {
                HttpTransportStandalone httpTransport = new HttpTransportStandalone();
                httpTransport.TokenEndpoint = environmentService.AAATokenEndPoint;
                httpTransport.TokenClientId = environmentService.AnalyticClientId;
                httpTransport.TokenOpenWord = environmentService.AnalyticClientOpenWord;
                httpTransport.AnalyticAggregatorEndPoint = environmentService.DefaultAnalyticUrl;
                aggregatorClient = new AnaliticAggregatorClient(httpTransport);
                // Copies the feature flag to the client's SendingOn so both start in the same
                // state.
                aggregatorClient.SendingOn = IsFeatureEnabled;

                if (IsFeatureEnabled)
                {
                    // Runs only on initialize, just during app startup.
                    AnalyticInfo info = DecorateInfo(HostingInfoHelper.GetHostingInfo(), freeText1, freeText2, freeText3, freeText4, freeText5);
                    info.AnalyticName = string.Format("{0}.Startup", ClientAppId);

                    // The startup event always waits for the status, whatever
                    // shutOffAfterAnyFailure says, so a non-OK reply turns IsFeatureEnabled and
                    // SendingOn off before any other event is sent.
                    SendAnalyticInfo(info, true);
                }
            }
            catch (Exception)
            {
                // Analytics backend URL cannot be reached. Since it is a DNS name, can be a purely technical problem and not related to the above configuration setting
            }
        }
        
        /// <summary>
        /// Throws if no client exists, even when the feature is off. The event is built and
        /// decorated either way but is sent only while IsFeatureEnabled is true. eventTypeInt is
        /// cast straight to the event type enum, so the default 0 gives that enum's zero value.
        /// </summary>
        public static void SendSingleEvent(string analyticName,
                                            string freeText1 = null,
                                            string freeText2 = null,
                                            string freeText3 = null,
                                            string freeText4 = null,
                                            string freeText5 = null,
                                            int eventTypeInt = 0)
        {
            if (AnalyticsClient == null)
                throw new Exception("AnalyticsClient has not been initialized");
            
            AnalyticInfo info = new AnalyticInfo();
            info.AnalyticName = analyticName;
            info.EventType = (AnalyticAggregatorEventTypeEnum)eventTypeInt;
            AnalyticInfo infoDecorated = DecorateInfo(info, freeText1, freeText2, freeText3, freeText4, freeText5);

            if (IsFeatureEnabled)
            {
                SendAnalyticInfo(infoDecorated, ShutOffAfterAnyFailure);
            }
        }

        /// <summary>
        /// Needs no client: the returned object's stopwatch starts in its constructor, so timing
        /// begins here and each later SendPerformanceEvent reads it.
        /// </summary>
        public static PerformanceAnalyticInfo StartPerformanceEvent(string analyticName)
        {
            PerformanceAnalyticInfo info = new PerformanceAnalyticInfo();
            info.AnalyticName = analyticName;
            info.EventType = AnalyticAggregatorEventTypeEnum.Information;
            return info;
        }

        /// <summary>
        /// Can be called several times on one info object; each call measures the time since the
        /// previous one.
        /// </summary>
        public static void SendPerformanceEvent(PerformanceAnalyticInfo info,
                                                string freeText1 = null,
                                                string freeText2 = null,
                                                string freeText3 = null,
                                                string freeText4 = null)
        {
            if (AnalyticsClient == null)
                throw new Exception("AnalyticsClient has not been initialized");

            info.SetDuration();
            // DecorateInfo returns the same instance, so the cast holds. FreeText5 carries the
            // milliseconds since the previous send: sends at 120 and 300 ms give Duration 120 then
            // 300, and FreeText5 "120" then "180".
            info = (PerformanceAnalyticInfo)DecorateInfo(info, freeText1, freeText2, freeText3, freeText4, info.DurationDifference.ToString());
            
            if (IsFeatureEnabled)
            {
                SendAnalyticInfo(info, ShutOffAfterAnyFailure);
            }

        }

        
        /// <summary>
        /// With the flag set, the call blocks on the asynchronous send's Result, and any exception
        /// it raises reaches the caller. Without the flag, the event goes through SendSingleEvent
        /// and no status is examined.
        /// </summary>
        private static void SendAnalyticInfo(AnalyticInfo info, bool getSendStatusAndShutOffAfterFailure)
        {
            if (getSendStatusAndShutOffAfterFailure)
            {
                HttpStatusCode status = AnalyticsClient.SendSingleEventAndGetStatusAsync(info).Result;
                if (status != HttpStatusCode.OK)
                {
                    // Both switches are cleared, so every later send is skipped here and in the
                    // client.
                    IsFeatureEnabled = false;
                    AnalyticsClient.SendingOn = false;
                }
            }
            else
            {
                AnalyticsClient.SendSingleEvent(info);
            }
        }

        /// <summary>
        /// Mutates the passed object and returns it. All five free-text fields are overwritten, so
        /// null arguments clear earlier values. DateStamp takes the local time at decoration, not
        /// at creation.
        /// </summary>
        private static AnalyticInfo DecorateInfo(AnalyticInfo info,
                                                string freeText1,
                                                string freeText2,
                                                string freeText3,
                                                string freeText4,
                                                string freeText5)
        {
            info.ClientId = ClientAppId;
            info.ClientName = "Audit";
            info.ClientVersion = ClientVersion;
            info.CountryCode = CountryCode;
            info.OfficeCode = OfficeCode;
            info.SessionId = SessionGuid;
            info.UserId = UserGuid;
            info.UserName = UserName;
            info.FreeText1 = freeText1;
            info.FreeText2 = freeText2;
            info.FreeText3 = freeText3;
            info.FreeText4 = freeText4;
            info.FreeText5 = freeText5;
            info.TenantId = SearchInformation;
            info.DateStamp = DateTime.Now;
            return info;
        }

        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise SHA-256 over the UTF-8 bytes
        /// gives 32 bytes, which BitConverter writes as 95 characters: 32 uppercase hex pairs
        /// joined by 31 hyphens.
        /// </summary>
        private static string GetHashedValue(string original)
        {
            if (string.IsNullOrEmpty(original))
                return string.Empty;

            byte[] originalBytes = Encoding.UTF8.GetBytes(original);

            SHA256Managed hashstring = new SHA256Managed();

            byte[] hash = hashstring.ComputeHash(originalBytes);

            // When using BitConverter, the result string returns hex encoded and with delimiters, no further need to handle this.
            return BitConverter.ToString(hash);
        }
    }
}
