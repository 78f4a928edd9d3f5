// CyveviaSystemTypes: the program's global facts (paths, user, locale, application id, version) and the
// customer info that the program sets; the report behaviour enum that printouts take.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace CyveviaSystemTypes
{
	/// <summary>The application id, a Delphi short string: Data[0] is the length, then the characters ("RE").</summary>
	public struct TMEPApplicationId
	{
		public byte[] Data;
		public override string ToString() => Data == null || Data.Length == 0 ? "" : Encoding.ASCII.GetString(Data, 1, Math.Min(Data[0], Data.Length - 1));
		public static implicit operator TMEPApplicationId(string s) { var b = Encoding.ASCII.GetBytes(s ?? ""); var d = new byte[b.Length + 1]; d[0] = (byte)b.Length; b.CopyTo(d, 1); return new TMEPApplicationId { Data = d }; }
	}

	public enum TReportBehaviour
	{
		rbNormal, rbPreview, rbPrint, rbExport, rbAskForPageNos, rbAddToContainer,
		rbStandard = rbNormal, ShowReportToUser = rbNormal,
		Preview = rbPreview, rbPreView = rbPreview, rbPreviewNormal = rbPreview, rb_preview = rbPreview, rpPreview = rbPreview,
		FrmPrintPreview = rbPreview, ReportBehaviour_Preview = rbPreview,
		PrintOut = rbPrint, PrintToPrinter = rbPrint, brPrint = rbPrint, frbPrintToPrinter = rbPrint, rpPrint = rbPrint,
		ReportBehaviour_Print = rbPrint, ReportBehaviour_Export = rbExport, AddToContainer = rbAddToContainer,
	}

	public class TMEPGlobal
	{
		static TMEPGlobal FInstance;

		public static TMEPGlobal GetInstance() { return FInstance ?? (FInstance = new TMEPGlobal()); }

		TMEPGlobal()
		{
			ProgramPath = WithDelimiter(AppDomain.CurrentDomain.BaseDirectory);
			StartPath = WithDelimiter(Environment.CurrentDirectory);
			UserName = Environment.UserName;
			var v = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
			VisualVersion = v.Major + "." + v.Minor + "." + v.Build;
		}

		static string WithDelimiter(string Path_) => Path_.EndsWith(Path.DirectorySeparatorChar.ToString()) ? Path_ : Path_ + Path.DirectorySeparatorChar;

		/// <summary>Folder of the program's files, with a trailing delimiter.</summary>
		public string ProgramPath;
		/// <summary>The working folder when the program started, with a trailing delimiter.</summary>
		public string StartPath;
		public string UserName;
		public string VisualVersion;
		public TMEPApplicationId ApplicationId = new TMEPApplicationId { Data = new byte[] { 2, (byte)'R', (byte)'E' } };
		public int LocaleId => CultureInfo.CurrentUICulture.LCID;
		/// <summary>The licence holder's information; the program sets it when it has read the licence.</summary>
		public CustomerInfoUnit.TCustomerInfo CustomerInfo;
	}
}

namespace CyveviaSystemTypes.Units
{
	public sealed class CyveviaSystemTypes
	{
		/// <summary>Closes the "working" message; this port shows none, so there is nothing to close.</summary>
		public static void CloseWorkingMsg() { }
	}
}
