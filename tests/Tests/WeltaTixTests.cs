using System.Linq;
using LogNetUnit;
using WeltaTix.Classes;
using Xunit;

// 073's classes that run without WPF
public class WeltaTixTests
{
    [Fact]
    public void LogTakesTheUnitsMessagesAndKeepsStatesApart()
    {
        var log = Log.Instance; // hands itself to TLog
        TLog.Msg("{T1}", TLogLevel.llNormal, TLogType.ltError, "disk full");
        Assert.EndsWith("Error : disk full", log.Messages[0]);
        TLog.Msg("{T2}", TLogLevel.llState, TLogType.ltInfo, "step 3");
        Assert.DoesNotContain(log.Messages, m => m.Contains("step 3"));
        Assert.EndsWith("step 3", (string)Log.States["{T2}"]);
    }
}
