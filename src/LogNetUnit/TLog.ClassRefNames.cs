// LogNetUnit: TLog's class reference under the other names 001's navigation tree gives it (TLog.Globals.Instance,
// TLog.TLogEvent.Default).
namespace LogNetUnit
{
	partial class TLog
	{
		public static class Globals { public static readonly MetaTLog Instance = MetaTLog.Instance; }
		public static class TLogEvent { public static readonly MetaTLog Default = MetaTLog.Instance, RevisionsfilerOppnade = MetaTLog.Instance; }
	}
}
