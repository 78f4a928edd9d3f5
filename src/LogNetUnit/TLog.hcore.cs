// LogNetUnit (001): TLog's class reference under the name the file list form passes it (Self) to Msg.
namespace LogNetUnit { partial class TLog { public static class TLogEvent { public static MetaTLog RevisionsfilerOppnade => MetaTLog.Instance; } } }
