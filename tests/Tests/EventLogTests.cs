using Borland.Vcl;
using EventInfoUnit;
using EventLogManagerUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 009: a per-package event log saved as XML and loaded back.</summary>
  public class EventLogTests
  {
    [Fact]
    public void EventLogIsSavedAndLoadedBack()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventLogManagerUnit.Units.EventLogManagerUnit).TypeHandle);
      var log = new TEventLogManager();
      log.AddPackageEvent("P1", "opened", new TEventInfo(2, "detail"));
      log.AddPackageEvent("P1", "closed");
      log.AddPackageEvent("P2", "other");
      var stream = new TMemoryStream();
      log.SaveToStream(stream);
      stream.Position = 0;
      var loaded = new TEventLogManager();
      loaded.LoadFromStream(stream);
      Assert.Equal(2, loaded.PackageListCount);
      var events = loaded.GetPackageList("P1").EventList;
      Assert.Equal(3, events.EventCount); // saving stamps each package with a session time stamp
      Assert.Equal("opened", events[0].Text);
      Assert.Equal("detail", events[0].EventInfo.Text);
      Assert.Null(loaded.GetPackageList("P3"));
    }
  }
}
