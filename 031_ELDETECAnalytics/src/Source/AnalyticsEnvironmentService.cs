/*
 * Resolves the analytics environment from a string. It fills the token endpoint, client
 * credentials, scope and aggregator URL that AnalyticsService passes to its HTTP transport.
 * Initialize must run before any property is read; until then all of them are null.
 */
using System;

namespace ELDETEC.Analytics.Source
{
    public class AnalyticsEnvironmentService
    {
        public string AAATokenEndPoint { get; private set; }
        public string AnalyticClientId { get; private set; }
        public string AnalyticClientOpenWord { get; private set; }
        public string AnalyticClientScope { get; private set; }
        
        public string DefaultAnalyticUrl { get; private set; }
        public AnalyticsEnvironment Environment { get; private set; }

        /// <summary>
        /// Five entries in the order of the AnalyticsEnvironment values 0 to 4.
        /// </summary>
        private readonly string[] cDefaultAnalyticUrls = new string[]
            {
                "http://sandbox.analytics.example/AnalyticAggregator/api/analytic/",
                "http://sandbox.analytics.example/AnalyticAggregator/api/analytic/",
                "http://qa.analytics.example/AnalyticAggregator/api/analytic/",
                "https://studio.staging.analytics.example/AnalyticAggregator/api/analytic/",
                "https://studio.analytics.example/AnalyticAggregator/api/analytic/",
            };

        public void Initialize(string environmentString)
        {
            AnalyticsEnvironment environment;

            // Parsing ignores case, so "qa" and "QA" both match; null, empty or unknown strings
            // fall back to Prod.
            if (Enum.TryParse<AnalyticsEnvironment>(environmentString, true, out environment))
            {
                Environment = environment;
            }
            else
            {
                Environment = AnalyticsEnvironment.Prod;
            }

            // Only Dev and Prod set the token endpoint and credentials; Test, QA and Staging leave
            // them as they were, which is null on a new instance.
            if (Environment == AnalyticsEnvironment.Dev || Environment == AnalyticsEnvironment.Prod)
            {
                AAATokenEndPoint = "https://login.analytics.example/auth/core/connect/token";
                AnalyticClientId = "YOUR_CLIENT_ID";
                AnalyticClientOpenWord = "YOUR_CLIENT_SECRET";
            }
            AnalyticClientScope = "ELDETEC.AnalyticAggregator";            
            // Set to the same address for every environment.
            DefaultAnalyticUrl = "https://studio.analytics.example/AnalyticAggregator/api/analytic/";
        }
    }
}
