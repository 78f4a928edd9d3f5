/*
 * Exposes static helpers over the SSN rule singletons: check a value in place, convert it to
 * another rule's format, and map an organisation number to a company type. The static constructor
 * sets the wanted locale before any helper runs. It also hooks process exit so both singletons are
 * freed and their static references cleared.
 */
namespace SSNNumberUnit.Units
{
#region chsharp_header
	using System;
	using System.Text;
	#region reversed_uses
	using CYVEVIAMessagesUnit;
	#endregion

#endregion

	public sealed class SSNNumberUnit
	{
		public const byte MaxRule = 10;

		static SSNNumberUnit()
		{
			AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
			Initialization();
		}

		public static bool CheckSsn(ref string SsnValue, bool WarningMessage)
		{
			bool Result;
			int Rule = 0;
			Borland.Delphi.ShortString SsnStr;
			// Builds a Delphi short string, where byte 0 holds the length capped at 255, so longer
			// input is cut and null becomes empty.
			SsnStr.Data = new byte[256];
			byte[] SsnBytes = Encoding.Default.GetBytes(SsnValue ?? "");
			int SsnLength = Math.Min(SsnBytes.Length, 255);
			SsnStr.Data[0] = (byte)SsnLength;
			Array.Copy(SsnBytes, 0, SsnStr.Data, 1, SsnLength);
			Result = TSsnRules.GetInstance().SsnRulesImpl.IsItAnySsn(ref SsnStr, ref Rule);
			// The rules call may rewrite the short string through the ref, so the possibly changed
			// value is copied back to the caller.
			SsnValue = Encoding.Default.GetString(SsnStr.Data, 1, SsnStr.Data[0]);
			// The warning is raised only when the check fails and the caller asked for it.
			if(!Result && WarningMessage)
				TMEPMessages.ErrMsg(TErrMsgKind.emkWarning, 1714, CyveviaSystemStrings.Units.CyveviaSystemStrings.InvalidSSNStr, "", "");
			return Result;
		}

		public static string ConvertSsnToRule(string SsnValue, int Rule)
		{
			TSsnNumber Number = new TSsnNumber();
			try
			{
				Number.SsnNumber = SsnValue;
				return TSsnRules.GetInstance().ConvertSsnToRule(Number, Rule);
			}
			finally
			{
				Number.Free();
			}
		}

		public static TCompanyType GetCompanyTypeFromOrgNo(string SsnValue)
		{
			TCompanyType Result;
			TSsnNumber Number = new TSsnNumber();
			try
			{
				Number.SsnNumber = SsnValue;
				int CompanyTypeNo;
				// A failed lookup yields ctError; otherwise the returned number is cast straight
				// to the enum.
				if(!TSsnRules.GetInstance().GetCompanyType(Number, out CompanyTypeNo))
					Result = TCompanyType.ctError;
				else
					Result = (TCompanyType)CompanyTypeNo;
			}
			finally
			{
				Number.Free();
			}
			return Result;
		}

		public static void Initialization()
		{
			TSsnRules.WantedLocale = 1053;
		}

		public static void Finalization()
		{
			object Rules = TSsnRules.SsnRules;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Rules);
			// FreeAndNil clears only the local object, so the nil is written back to the static
			// field.
			TSsnRules.SsnRules = Rules as TSsnRules;
			object Manager = TSsnRuleManager.FInstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref Manager);
			TSsnRuleManager.FInstance = Manager as TSsnRuleManager;
		}
	}


#region chsharp_endspacer
#endregion
}
