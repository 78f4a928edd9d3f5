// CYVEVIALogUnit: the older log call of the units; the program hands it its log (073: TMEPLog.Init(Log)).
namespace CYVEVIALogUnit
{
	public interface ICyveviaLog
	{
		void CyveviaLogMsg(string msg);
	}

	public static class TMEPLog
	{
		static ICyveviaLog FLog;

		public static void Init(ICyveviaLog Log) { FLog = Log; }

		/// <summary>Writes to the program's log, or to the trace when none is set.</summary>
		public static void Log(string Msg)
		{
			if (FLog != null) FLog.CyveviaLogMsg(Msg); else System.Diagnostics.Trace.WriteLine(Msg);
		}
	}
}

namespace CYVEVIALogUnit.Units
{
	public sealed class CYVEVIALogUnit { }
}
