// LogNetUnit's TLog (001's LogNetUnit declares ILog and the levels and types): the program hands it its log
// (073: TLog.Init(Log)); the class methods take their metaclass first (TLog.ev.bmb), as Delphi compiled them.
using System.Diagnostics;

namespace LogNetUnit
{
	public partial class TLog
	{
		public class MetaTLog { public static readonly MetaTLog Instance = new MetaTLog(); }
		public static class ev { public static readonly MetaTLog bmb = MetaTLog.Instance; }

		static ILog FLog;

		public static void Init(ILog Log) { FLog = Log; }

		/// <summary>Writes to the program's log, or to the trace when none is set.</summary>
		public static void Msg(string Id, TLogLevel Level, TLogType LogType, string Text)
		{
			if (FLog != null) FLog.LogMsg(Id, Level, LogType, Text); else Trace.WriteLine(LogType + ": " + Text);
		}

		public static void Msg(MetaTLog Self, string Id, TLogLevel Level, TLogType LogType, string Text) => Msg(Id, Level, LogType, Text);

		public static void MsgIf(MetaTLog Self, string Id, TLogLevel Level, bool Log, TLogType LogType, string Text)
		{
			if (Log) Msg(Id, Level, LogType, Text);
		}

		public static void MsgIf(MetaTLog Self, string Id, TLogLevel Level, bool Log, TLogType LogType, string TrueText, string FalseText) =>
			Msg(Id, Level, LogType, Log ? TrueText : FalseText);
	}
}
