// CYVEVIALogUnit: the application's log. Written here from its callers: the program's log registers itself
// with Init (ICyveviaLog) and Log hands each message to it; before that, messages go nowhere.
namespace CYVEVIALogUnit
{
	public interface ICyveviaLog
	{
		void CyveviaLogMsg(string msg);
	}

	public static class TMEPLog
	{
		static ICyveviaLog FLog;
		public static void Init(ICyveviaLog aLog) { FLog = aLog; }
		public static void Log(string Msg) { FLog?.CyveviaLogMsg(Msg); }
	}
}

namespace CYVEVIALogUnit.Units
{
	public sealed class CYVEVIALogUnit { }
}
