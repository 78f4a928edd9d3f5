/*
 * Carries one timed analytics event whose stopwatch runs from construction. Each send through
 * AnalyticsService calls SetDuration, which records the total elapsed time and the gap since the
 * previous send. This lets one object report several checkpoints before Dispose stops the clock.
 */
using System;
using System.Diagnostics;
using ELDETEC.AnalyticAggregator.Shared;

namespace ELDETEC.Analytics
{
    public class PerformanceAnalyticInfo : AnalyticInfo, IDisposable
    {
        private Stopwatch stopwatch;
        /// <summary>
        /// Starts at 0, so the first SetDuration's difference equals the full elapsed time.
        /// </summary>
        private long previousElapsedMilliseconds;

        public PerformanceAnalyticInfo()
        {
            stopwatch = Stopwatch.StartNew();
            DurationDifference = 0;
        }

        public long DurationDifference { get; set; }

        public void SetDuration()
        {
            Duration = stopwatch.ElapsedMilliseconds;
            // An elapsed time of 450 ms after a previous reading of 200 gives Duration 450 and
            // DurationDifference 250.
            DurationDifference = (long)Duration - previousElapsedMilliseconds;
            previousElapsedMilliseconds = (long)Duration;
        }

        public void SendPartialInfo(string analyticNameSuffix,
                                                string freeText1 = null,
                                                string freeText2 = null,
                                                string freeText3 = null,
                                                string freeText4 = null)
        {
            // Temporary change AnalyticName in performance call to be able to differentiate checkpoints in code where measuring is performed
            string tmpName = AnalyticName;
            // A name "Load" with suffix "Query" is sent as "Load.Query" and then restored.
            AnalyticName = string.Format("{0}.{1}", AnalyticName, analyticNameSuffix);
            AnalyticsService.SendPerformanceEvent(this, freeText1, freeText2, freeText3, freeText4);
            AnalyticName = tmpName;
        }

        public void SendInfo(string freeText1 = null,
                                string freeText2 = null,
                                string freeText3 = null,
                                string freeText4 = null)
        {
            AnalyticsService.SendPerformanceEvent(this, freeText1, freeText2, freeText3, freeText4);
        }

        /// <summary>
        /// rows becomes FreeText1 and columns FreeText2, so 25 rows with the default columns send
        /// "25" and "0".
        /// </summary>
        public void SendListInfo(int rows,
                                int columns = 0,
                                string freeText3 = null,
                                string freeText4 = null)
        {
            // Convert these int parameters to a text
            SendInfo(rows.ToString(), columns.ToString(), freeText3, freeText4);
        }

        /// <summary>
        /// After this, SetDuration reads a frozen elapsed time, so a later send reports a
        /// difference of 0.
        /// </summary>
        public void Dispose()
        {
            stopwatch.Stop();
        }
    }
}
