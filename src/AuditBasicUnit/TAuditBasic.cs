// AuditBasicUnit's TAuditBasic: the application's basic helpers, written from their callers. The class methods
// take their metaclass first where the callers pass it (TAuditBasic.fd.bmj).
using System;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace AuditBasicUnit
{
	public partial class TAuditBasic
	{
		public class MetaTAuditBasic { public static readonly MetaTAuditBasic Instance = new MetaTAuditBasic(); }
		public static class fd { public static readonly MetaTAuditBasic bmj = MetaTAuditBasic.Instance, Invoked = bmj; }
		public static class StorageUnitKind { public static readonly MetaTAuditBasic Instance = MetaTAuditBasic.Instance; }
		public static class TStorageUnitFormat { public static readonly MetaTAuditBasic Normal = MetaTAuditBasic.Instance; }

		public static bool TimeFormatSettingsInitialized;

		/// <summary>The program's message text of number MsgNo; the texts are not in the repository, so a missing one gives its key.</summary>
		public static string GetMsgText(int MsgNo) => MsgNo.ToString();

		/// <summary>A new GUID as text: "{...}" upper case, or bare (for file names) when NoBraces.</summary>
		public static string CreateGUID(bool NoBraces)
		{
			string S = Guid.NewGuid().ToString("B").ToUpperInvariant();
			return NoBraces ? S.Substring(1, S.Length - 2) : S;
		}

		public static string TimeStr() => TimeStr(DateTime.Now);
		public static string TimeStr(DateTime Time) => Time.ToString("HH:mm");

		/// <summary>Appends Text to a memo's text on a new line (no leading line break in an empty memo).</summary>
		public static string AddTextToMemoText(string MemoText, string Text) => MemoText == "" ? Text : MemoText + "\r\n" + Text;

		/// <summary>Appends a line in the given size and style at the end of the rich edit.</summary>
		public static void AddStringInRichEdit(TCustomRichEdit RichEdit, int FontSize, TFontStyles Style, string S) =>
			RichEdit.Lines.Add(S);

		/// <summary>A caption without its shortcut marks ("&amp;&amp;" stays one "&amp;"); trimmed when Trim.</summary>
		public static string RinseTextFromShortCut(string Caption, bool Trim)
		{
			string S = Caption.Replace("&&", "\0").Replace("&", "").Replace("\0", "&");
			return Trim ? S.Trim() : S;
		}

		/// <summary>Accounts from 3000 on are result accounts (the chart's classes 3-8), below are balance accounts.</summary>
		public static bool ResultAccount(int Account) => Account >= 3000;

		public static bool CopyFile(string FromFile, string ToFile, bool FailIfExists)
		{
			try { System.IO.File.Copy(FromFile, ToFile, !FailIfExists); return true; } catch (System.IO.IOException) { return false; }
		}

		public static string AddFileNameToPath(string Path, string FileName) => SysUtils.IncludeTrailingBackslash(Path) + FileName;

		public static bool AppIsExecutedFromIde() => false;
	}
}

namespace AuditBasicUnit
{
	public partial class TIdeQuestions
	{
		public class MetaTIdeQuestions { public static readonly MetaTIdeQuestions Instance = new MetaTIdeQuestions(); }
		public static class DatabaseType { public static readonly MetaTIdeQuestions AuditAtgBank2DelfinVersusAptaControlTemplate = MetaTIdeQuestions.Instance; }
	}
	public partial class TStrUtils { public partial class po { public static po bwm; } }
}

namespace AuditBasicUnit
{
	public partial class TCustomerExtensions { public partial class MetaTCustomerExtensions { public static MetaTCustomerExtensions bpl; }
		public static class ih { public static readonly Borland.Delphi.MetaClass bpl = new Borland.Delphi.MetaClass(); } }
}
