using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DateUtils = Borland.Vcl.Units.DateUtils;
using SysUtils = Borland.Vcl.Units.SysUtils;
using XmlDoc = Borland.Vcl.Units.XmlDoc;
#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units {
	/// <summary>
	/// Minimal kernel32 and user32 imports for waiting on and reading the exit code of a process,
	/// and for registering window messages.
	/// </summary>
	internal sealed class Windows {
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern LongBool GetExitCodeProcess(IntPtr hProcess, out uint lpExitCode);
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern uint RegisterWindowMessage(string lpString);
	}
}
#endif
namespace Licensestrings.Units {
	/// <summary>
	/// Resource key names for localised messages; each value is the lookup key, not the text shown.
	/// </summary>
	public sealed class Licensestrings {
		[TResourceKeyString]
		public const string Xml4NotSupportedErrMsg = "Licensestrings:Xml4NotSupportedErrMsg";
		[TResourceKeyString]
		public const string DLLNotFoundErrMsg = "Licensestrings:DLLNotFoundErrMsg";
		[TResourceKeyString]
		public const string NotEnoughMemoryForDLLErrMsg = "Licensestrings:NotEnoughMemoryForDLLErrMsg";
		[TResourceKeyString]
		public const string WrongWindowsVersioForDLLErrMsg = "Licensestrings:WrongWindowsVersioForDLLErrMsg";
		[TResourceKeyString]
		public const string UnknownDLLErrorErrMsg = "Licensestrings:UnknownDLLErrorErrMsg";
		[TResourceKeyString]
		public const string WrongVersionOfDllErrMsg = "Licensestrings:WrongVersionOfDllErrMsg";
		[TResourceKeyString]
		public const string NetWorkDescriptionText = "Licensestrings:NetWorkDescriptionText";
		[TResourceKeyString]
		public const string sNewDialogCaption = "Licensestrings:sNewDialogCaption";
		[TResourceKeyString]
		public const string sOldDialogCaption = "Licensestrings:sOldDialogCaption";
		[TResourceKeyString]
		public const string sCaseLimitMessage1 = "Licensestrings:sCaseLimitMessage1";
		[TResourceKeyString]
		public const string sCaseLimitMessage2 = "Licensestrings:sCaseLimitMessage2";
		[TResourceKeyString]
		public const string sCaseLimitMessage3 = "Licensestrings:sCaseLimitMessage3";
		[TResourceKeyString]
		public const string sCaseLimitMessage4 = "Licensestrings:sCaseLimitMessage4";
		[TResourceKeyString]
		public const string sCaseLimitMessage5 = "Licensestrings:sCaseLimitMessage5";
		[TResourceKeyString]
		public const string CaseLimiterRemoveError1 = "Licensestrings:CaseLimiterRemoveError1";
		[TResourceKeyString]
		public const string CaseLimiterRemoveError2 = "Licensestrings:CaseLimiterRemoveError2";
		[TResourceKeyString]
		public const string AskMsg_AreYouSureDeleteFile = "Licensestrings:AskMsg_AreYouSureDeleteFile";
		[TResourceKeyString]
		public const string sLicenseManagerNotInstalled = "Licensestrings:sLicenseManagerNotInstalled";
		[TResourceKeyString]
		public const string sLicenseManagerNotInstalledAction = "Licensestrings:sLicenseManagerNotInstalledAction";
		[TResourceKeyString]
		public const string sWrongVersion = "Licensestrings:sWrongVersion";
		[TResourceKeyString]
		public const string sWrongVersionAction = "Licensestrings:sWrongVersionAction";
		[TResourceKeyString]
		public const string sLicenseManagerReturnCodeError = "Licensestrings:sLicenseManagerReturnCodeError";
	}
}
namespace CertificateRightsXml.Units {
	public sealed class CertificateRightsXml {
		/// <summary>
		/// Parses an XML string into an active document; SetActive parses it, so malformed XML
		/// raises here.
		/// </summary>
		internal static IXMLDocument CreateDocument(string Xml) {
			IXMLDocument Result = new TXMLDocument(null);
			Result.GetXML().Text = Xml;
			Result.SetActive(true);
			return Result;
		}
		public static IXMLAppRestrictionsType GetAppRestrictions(string Xml) {
			// Both getters bind to the root element "restrictions", each with its own binding
			// class.
			return ((IXMLAppRestrictionsType)(CreateDocument(Xml).GetDocBinding("restrictions", typeof(TXMLAppRestrictionsType), "")));
		}
		public static IXMLModuleRestrictionsType GetModuleRestrictions(string Xml) {
			return ((IXMLModuleRestrictionsType)(CreateDocument(Xml).GetDocBinding("restrictions", typeof(TXMLModuleRestrictionsType), "")));
		}
		/// <summary>
		/// Accepts only "yyyy-mm-dd" (10 characters) or "yyyy-mm-ddThh:nn:ss" (19 characters) after
		/// trimming; any other length, bad digits or an invalid date gives 0.
		/// </summary>
		public static TDateTime ISO8601StrToDateTime([In] string ADateTimeString) {
			ushort AYear;
			ushort AMonth;
			ushort ADay;
			ushort AHour;
			ushort AMin;
			ushort ASec;
			TDateTime Result = ((TDateTime)(0));
			string LastDate = SysUtils.Trim(ADateTimeString);
			string Mask;
			// The null-conditional check makes a null input fall through to the zero result.
			if (LastDate?.Length == 10) {
				Mask = "yyyy-mm-dd";
			} else if (LastDate?.Length == 19) {
				Mask = "yyyy-mm-ddThh:nn:ss";
			} else {
				return Result;
			}
			try {
				// AnsiPos is 1-based and Substring is 0-based, hence the minus one; for example
				// "yyyy" at position 1 reads characters 0 to 3.
				AYear = ((ushort)(SysUtils.StrToInt(LastDate.Substring(SysUtils.AnsiPos("yyyy", Mask) - 1, 4))));
				AMonth = ((ushort)(SysUtils.StrToInt(LastDate.Substring(SysUtils.AnsiPos("mm", Mask) - 1, 2))));
				ADay = ((ushort)(SysUtils.StrToInt(LastDate.Substring(SysUtils.AnsiPos("dd", Mask) - 1, 2))));
				if (Mask == "yyyy-mm-dd") {
					Result = SysUtils.EncodeDate(AYear, AMonth, ADay);
				} else {
					AHour = ((ushort)(SysUtils.StrToInt(LastDate.Substring(SysUtils.AnsiPos("hh", Mask) - 1, 2))));
					AMin = ((ushort)(SysUtils.StrToInt(LastDate.Substring(SysUtils.AnsiPos("nn", Mask) - 1, 2))));
					ASec = ((ushort)(SysUtils.StrToInt(LastDate.Substring(SysUtils.AnsiPos("ss", Mask) - 1, 2))));
					Result = DateUtils.EncodeDateTime(AYear, AMonth, ADay, AHour, AMin, ASec, 0);
				}
			} catch (Exception) {
			}
			return Result;
		}
	}
}
namespace CaseLimiterXmlUnit.Units {
	public sealed class CaseLimiterXmlUnit {
		public const string TargetNamespace = "";
		public static IXMLCasesType GetCases(IXMLDocument Doc) {
			// Every loader binds to the root element "cases" with no namespace.
			return ((IXMLCasesType)(Doc.GetDocBinding("cases", typeof(TXMLCasesType), "")));
		}
		public static IXMLCasesType LoadCases([In] string FileName) {
			return ((IXMLCasesType)(XmlDoc.LoadXMLDocument(FileName).GetDocBinding("cases", typeof(TXMLCasesType), "")));
		}
		public static IXMLCasesType NewCases() {
			return ((IXMLCasesType)(XmlDoc.NewXMLDocument("1.0").GetDocBinding("cases", typeof(TXMLCasesType), "")));
		}
		public static IXMLCasesType LoadStreamCases([In] TStream Stream) {
			IXMLCasesType Result;
			IXMLDocument XMLDocument1 = new TXMLDocument(null);
			// Whitespace is preserved so that text content is read back unchanged.
			XMLDocument1.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
			// The encoding is left for the parser to detect from the stream.
			XMLDocument1.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
			Result = (IXMLCasesType)(XMLDocument1.GetDocBinding("cases", typeof(TXMLCasesType), ""));
			return Result;
		}
	}
}
