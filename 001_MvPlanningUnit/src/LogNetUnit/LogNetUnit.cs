/*
 * Declares a logging contract whose messages carry an id, a level and a type. It has conditional
 * variants keyed on a bool, and a push/pop pair in which the string PushMsg returns is what PopMsg
 * takes back. It also declares the byte-backed level and type enums.
 */
namespace LogNetUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'LogNetUnit'
	/// </summary>
	[TUnitNameAttribute("LogNetUnit")]
	public interface ILog
	{
		void LogMsg(string Id, TLogLevel Level, TLogType LogType, string Text);
		void LogMsgIf(string Id, TLogLevel Level, bool Log, TLogType LogType, string Text);
		void LogMsgIf(string Id, TLogLevel Level, bool Log, TLogType LogType, string TrueText, string FalseText);
		string PushMsg(string Text);
		void PopMsg(string IdReturnedFromPush);
	}
	[TUnitNameAttribute("LogNetUnit")]
	public enum TLogLevel : byte
	{
		llNormal = 0,
		llFull = 1,
		llState = 2,
		llCritical = 3,
		ll0 = llNormal, llError = llCritical, // the callers' other names
	}
	[TUnitNameAttribute("LogNetUnit")]
	public enum TLogType : byte
	{
		ltNone = 0,
		ltError = 1,
		ltInfo = 2,
		ltException = 3,
		ltExecuted = 4,
		lmtException = ltException, // a caller's name
	}
}
