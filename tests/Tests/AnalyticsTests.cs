using ELDETEC.Analytics;
using ELDETEC.Analytics.Source;
using Xunit;

namespace Tests
{
  /// <summary>Part 031: usage analytics. The program's start initialises it (Start001Tests); here the environment's name.</summary>
  public class AnalyticsTests
  {
    [Fact]
    public void Environment_IsReadWithoutCase_AndAnyOtherNameIsProd()
    {
      var e = new AnalyticsEnvironmentService();
      e.Initialize("qa");
      Assert.Equal(AnalyticsEnvironment.QA, e.Environment);
      e.Initialize("nonsense");
      Assert.Equal(AnalyticsEnvironment.Prod, e.Environment);
    }
  }
}
