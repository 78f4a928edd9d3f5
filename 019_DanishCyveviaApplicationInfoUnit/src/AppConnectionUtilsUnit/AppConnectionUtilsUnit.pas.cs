/*
 * Static helpers for the connection code: trace output, logger setup, readable texts for process
 * and command status codes, boolean text, stripping a known prefix from application ids, and
 * comparing dotted server version strings. Every Show variant builds one line and hands it to
 * OutputDebugString, which writes it to the Windows debug output and to the global logger. The
 * short overloads forward to the params-array versions. CompareServerVersions depends on the
 * private ParseVersion for splitting each version string.
 */
#pragma warning disable 109

using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using TTypeInfo = Borland.Delphi.TClass;
using Borland.Vcl.Units;
using AppConnectionUtilsUnit.Units;
namespace AppConnectionUtilsUnit
{
	using LoggerUnit;

	[TUnitName("AppConnectionUtilsUnit")]
	public partial class TAppConnectionUtils
	{
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TTypeInfo ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(a Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(a Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static TTypeInfo ClassParent(a Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(a Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(a Self, TTypeInfo AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(a Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(a Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Msg becomes the format string with an empty argument array, so a % in it is still
		/// interpreted by Format.
		/// </summary>
		public static void ShowBegin([In] string Name, [In] string Msg)
		{
			string Name2 = Name;
			string FormatString = Msg;
			object[] Args = new object[0];
			ShowBegin(Name2, FormatString, Args);
		}

		public static void Show([In] string Name, [In] string Msg)
		{
			string Name2 = Name;
			string FormatString = Msg;
			object[] Args = new object[0];
			Show(Name2, FormatString, Args);
		}

		public static void ShowEnd([In] string Name, [In] string Msg)
		{
			string Name2 = Name;
			string FormatString = Msg;
			object[] Args = new object[0];
			ShowEnd(Name2, FormatString, Args);
		}

		/// <summary>
		/// Builds "name:%s" filled with True or False, so Show("Conn", "Ready", true) writes " Conn
		/// Ready:True".
		/// </summary>
		public static void Show([In] string Name, [In] string VariableName, [In] bool VariableValue)
		{
			string Name2 = Name;
			string FormatString = VariableName + ":%s";
			object[] Args = new object[1];
			Args[0] = BooleanToStr(null, VariableValue);
			Show(Name2, FormatString, Args);
		}

		public static void ShowEnd([In] string Name, [In] string VariableName, [In] bool VariableValue)
		{
			string Name2 = Name;
			string FormatString = VariableName + ":%s";
			object[] Args = new object[1];
			Args[0] = BooleanToStr(null, VariableValue);
			ShowEnd(Name2, FormatString, Args);
		}

		/// <summary>
		/// Writes Name + " begin " + the formatted text. An empty format string leaves only the
		/// name and the marker.
		/// </summary>
		public static void ShowBegin([In] string Name, [In] string FormatString, [In] params object[] Args)
		{
			OutputDebugString(null, Name + " begin " + StrUtils.IfThen(Operators.StringEquals(FormatString, "") != 0, SysUtils.Format(FormatString, Args), ""));
		}

		public static void Show([In] string Name, [In] string FormatString, [In] params object[] Args)
		{
			// Show lines carry a leading space that begin and end lines lack.
			OutputDebugString(null, " " + Name + " " + StrUtils.IfThen(Operators.StringEquals(FormatString, "") != 0, SysUtils.Format(FormatString, Args), ""));
		}

		public static void ShowEnd([In] string Name, [In] string FormatString, [In] params object[] Args)
		{
			OutputDebugString(null, Name + " end " + StrUtils.IfThen(Operators.StringEquals(FormatString, "") != 0, SysUtils.Format(FormatString, Args), ""));
		}

		[TMethod(4u)]
		public static void InitLogg(a Self, [In] string ApplicationName)
		{
			// Each log entry gets a prefix made of the stripped application name and the current
			// process id, for example "(App: 4321) ". The logger name and the two numeric
			// arguments are fixed values.
			TLogger.InitLog(TLogger.__uGLOBALLOG, "ApplicationConnection", SysUtils.Format("(%s: %d) ", StripFromCompanyName(null, ApplicationName), Windows.GetCurrentProcessId()), 100, 5);
		}

		[TMethod(4u)]
		public static void Logg(a Self, string msg)
		{
			TLogger.Log(TLogger.__uGLOBALLOG, msg);
		}

		[TMethod(4u)]
		public static void Logg(a Self, string msg, [In] params object[] Args)
		{
			TLogger.Log(TLogger.__uGLOBALLOG, msg, Args);
		}

		[TMethod(4u)]
		public static string ProcessStatusToStr(a Self, int ProcessStatus)
		{
			// Codes 1 to 4 have fixed texts; any other code, such as 7, comes back as its number,
			// "7".
			int num = ProcessStatus;
			if (num == 1)
			{
				return "No defined process";
			}
			if (num == 2)
			{
				return "Use process";
			}
			if (num == 3)
			{
				return "Create new process";
			}
			if (num != 4)
			{
				return SysUtils.IntToStr(ProcessStatus);
			}
			return "Process found, wrong server version";
		}

		[TMethod(4u)]
		public static string CommandStatusToStr(a Self, TCommandStatus CommandStatus)
		{
			switch (CommandStatus)
			{
			case TCommandStatus.csOkCanBeExecuted:
				return "Ok, command can be executed";
			case TCommandStatus.csOkMatchesCurrentDocument:
				return "Ok, command matches current document";
			case TCommandStatus.csNotOkNotMatching:
				return "Not ok, command not matching";
			case TCommandStatus.csNotOkMatchesButInstanceOccupied:
				return "Not ok, command matches but a dialog is open";
			case TCommandStatus.csNotOkSingleInstanceOccupied:
				return "Not ok, a dialog is open in the single instance";
			case TCommandStatus.csNotOkWrongInstance:
				return "Not ok, wrong process";
			case TCommandStatus.csNotOkWrongApplicationId:
				return "Not ok, wrong ApplicationId";
			case TCommandStatus.csNotOkWrongApplicationVersion:
				return "Not ok, wrong ApplicationVersion";
			case TCommandStatus.csNotOkWrongAdminLoginId:
				return "Not ok, wrong AdminLoginId";
			// csUndefined and any unlisted value fall through to the decimal form of the enum's
			// byte value.
			case TCommandStatus.csUndefined:
				break;
			}
			return SysUtils.IntToStr((byte)CommandStatus);
		}

		[TMethod(4u)]
		public static string BooleanToStr(a Self, bool B)
		{
			return StrUtils.IfThen(B, "True", "False");
		}

		[TMethod(4u)]
		public static string StripFromCompanyName(a Self, string ApplicationId)
		{
			// Each branch compares a fixed-length leading slice of the id with one prefix. On a
			// match it returns the trimmed text after a fixed offset; with no match the id is
			// returned unchanged.
			if (Operators.StringEquals(Borland.Delphi.Units.System.Copy(ApplicationId, 1, 9), "Renbenor") == 0)
			{
				return SysUtils.Trim(Borland.Delphi.Units.System.Copy(ApplicationId, 10, 2147483647));
			}
			if (Operators.StringEquals(Borland.Delphi.Units.System.Copy(ApplicationId, 1, 7), "Ralrenor") == 0)
			{
				return SysUtils.Trim(Borland.Delphi.Units.System.Copy(ApplicationId, 8, 2147483647));
			}
			if (Operators.StringEquals(Borland.Delphi.Units.System.Copy(ApplicationId, 1, 14), "TelroVo") == 0)
			{
				return SysUtils.Trim(Borland.Delphi.Units.System.Copy(ApplicationId, 15, 2147483647));
			}
			if (Operators.StringEquals(Borland.Delphi.Units.System.Copy(ApplicationId, 1, 6), "Rallara") == 0)
			{
				return SysUtils.Trim(Borland.Delphi.Units.System.Copy(ApplicationId, 7, 2147483647));
			}
			return ApplicationId;
		}

		[TMethod(4u)]
		public static bool CompareServerVersions(a Self, [In] string RunningVersionStr, [In] string ExpectedVersionStr)
		{
			int VersionLevel1;
			int VersionLevel2;
			int VersionLevel3;
			int ReferenceVersionLevel1 = 0;
			int ReferenceVersionLevel2 = 0;
			int ReferenceVersionLevel3 = 0;
			// Both strings must parse. The && skips the expected version when the running one
			// fails, which is why the reference levels are zeroed first to satisfy definite
			// assignment.
			bool result = ParseVersion(RunningVersionStr, out VersionLevel1, out VersionLevel2, out VersionLevel3) && ParseVersion(ExpectedVersionStr, out ReferenceVersionLevel1, out ReferenceVersionLevel2, out ReferenceVersionLevel3);
			if (result)
			{
				// True when the running version is at or above the expected one, compared level by
				// level. Running 2.10 against expected 2.9.5 parses to (2,10,0) and (2,9,5), and
				// 10 > 9 gives true. Running 2.9.4 against 2.9.5 gives false.
				result = VersionLevel1 > ReferenceVersionLevel1
					|| (VersionLevel1 == ReferenceVersionLevel1 && VersionLevel2 > ReferenceVersionLevel2)
					|| (VersionLevel1 == ReferenceVersionLevel1 && VersionLevel2 == ReferenceVersionLevel2 && VersionLevel3 >= ReferenceVersionLevel3);
			}
			return result;
		}

		[TMethod(4u)]
		public static void OutputDebugString(a Self, [In] string DebugString)
		{
			// Each trace line goes to the Windows debug stream and then to the global log.
			Windows.OutputDebugString(DebugString);
			TLogger.Log(TLogger.__uGLOBALLOG, DebugString);
		}

		static TAppConnectionUtils()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AppConnectionUtilsUnit.Units.AppConnectionUtilsUnit).TypeHandle);
		}

		/// <summary>
		/// Splits on the first dot for level 1, then on the next dot for levels 2 and 3. "2.9.5"
		/// gives Pos 2, level 1 = 2, remainder "9.5", level 2 = 9 and level 3 = 5. A string with no
		/// dot gives an empty first slice, so StrToInt throws and the result is false. A third dot
		/// leaves "3.4"-style text for level 3, which also fails.
		/// </summary>
		private static bool ParseVersion(string VersionStr, out int VersionLevel1, out int VersionLevel2, out int VersionLevel3)
		{
			bool result = true;
			VersionLevel1 = 0;
			VersionLevel2 = 0;
			VersionLevel3 = 0;
			int num;
			try
			{
				num = Borland.Delphi.Units.System.Pos(".", VersionStr);
				VersionLevel1 = SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(VersionStr, 1, num - 1));
				// Copies Length - num characters starting at num + 1, which is everything after
				// the dot.
				VersionStr = Borland.Delphi.Units.System.Copy(VersionStr, num + 1, VersionStr.Length - num);
				num = Borland.Delphi.Units.System.Pos(".", VersionStr);
				if (num > 0)
				{
					VersionLevel2 = SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(VersionStr, 1, num - 1));
					VersionLevel3 = SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(VersionStr, num + 1, VersionStr.Length - num));
				}
				else
				{
					VersionLevel2 = SysUtils.StrToInt(VersionStr);
				}
			}
			catch (Exception ex)
			{
				// Any parse failure, including a wrapped non-CLS exception unwrapped here, becomes
				// a false result rather than a throw. Levels parsed before the failure stay set,
				// but callers ignore them once the result is false.
				object exceptionObject = ex is RuntimeWrappedException ? ((RuntimeWrappedException)ex).WrappedException : ex;
				Borland.Delphi.Units.System.___pascalExceptionSet = exceptionObject;
				result = false;
				Borland.Delphi.Units.System.___pascalExceptionSet = null;
			}
			return result;
		}
	}
}
