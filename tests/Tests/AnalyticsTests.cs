using System;
using ELDETEC.Analytics;
using Xunit;

namespace Tests
{
  /// <summary>Part 031: usage analytics; the aggregator stand-in reaches no server, so the startup event turns analytics off.</summary>
  public class AnalyticsTests
  {
    [Fact]
    public void StartupEventThatFails_TurnsAnalyticsOff_AndNamesTheEnvironment()
    {
      AnalyticsService.Initialize(Guid.NewGuid(), "Audit", "qa", "1.0", "SE", Guid.NewGuid(), true, false, "search");
      Assert.Equal("Audit.QA", AnalyticsService.ClientAppId);
      Assert.False(AnalyticsService.IsFeatureEnabled);
      Assert.False(AnalyticsService.AnalyticsClient.SendingOn);
      AnalyticsService.SendSingleEvent("after"); // sends nothing once turned off
    }
  }
}
