// CyveviaFormattingUnit: numbers, dates and page numbers as the program shows and prints them. The option
// names are those that 040's FormatListUnit stores in its XML (show-zero, show-thousand, dec-separator).
using System;
using System.Globalization;
using System.Text;
using Borland.Delphi;

namespace CyveviaFormattingUnit
{
	/// <summary>Zero shown always, never, or only when the field holds data.</summary>
	public enum TShowZero { szAlways, szNever, szDefined, szShowDependOnContext, szZero, szEmpty, szEmptyWhenAnythingIn,
		sz_Yes = szAlways, zNoZeroIntegers = szNever, // 044's names; zNoZeroIntegers: alias: zero left out, nearest is szNever
		ShowZero = szAlways, ShowZeroAsZero = szAlways, szShow = szAlways, szYes = szAlways, szOn = szAlways, szBoth = szAlways, SHOW_ZERO_DUMMY = szAlways,
		zeroFormat = szAlways, No = szNever, szNo = szNever, szHide = szNever, szDoNotShow = szNever, AsSpaces = szNever, // 001's names
		ssAlways = szAlways, szShowZero = szAlways, kShowZero = szAlways, sz_Shown = szAlways, szOnlyWithData = szDefined, zsNo = szNever, sz_Hidden = szNever, // 029's reports
		Yes = szAlways } // 073's

	public enum TShowThousandOptions { stoNo, stoDefault, stoSpace, stoCustom, stDependOnContext,
		sto_Yes = stoDefault, ztsSepIfGt9 = stoDefault, // 044's names; ztsSepIfGt9: alias: local separator, its above-9 threshold not kept
		Always = stoDefault, stoAlways = stoDefault, ShowThousand = stoDefault, ShowThousands2 = stoDefault, hfThousands = stoDefault, Decimals = stoDefault,
		STO_THOUSAND_SEP_WITH_NEG_SIGN = stoDefault, tsMinus = stoDefault, stoOnNoDecimals = stoDefault, stoSmallSpace = stoSpace, stBlankShowAll = stoSpace,
		ThousandWithNoSepChar = stoNo, // 001's names
		sthNever = stoNo, stShowPlaceholder = stoDefault, stsYes = stoDefault, stoShowSeparator = stoDefault, kShowThousand = stoDefault, sto_AlwaysShown = stoDefault, // 029's reports
		No = stoNo, Spaces = stoSpace, stoNoSpace = stoNo, stoIncludeDecimal = stoDefault } // 073's

	public enum TDecimalSeparator { dsDefault, dsDot, dsComma, dsPeriod = dsDot, ds_Default = dsDefault, zCommaSeparator = dsComma, // 044's names
		CommaDecimalSeparator = dsComma, DecComma = dsComma, Default = dsDefault, hfDefault = dsDefault, dsSystem = dsDefault, None = dsDefault,
		dsRightAlway = dsDefault, TwoDigitDecimalSeparator = dsDefault, DotСommaSeparator = dsDefault, // 001's names (the last with a Cyrillic С as its callers write it)
		sdsStandard = dsDefault, dsShowPlaceholder = dsDefault, dsAuto = dsDefault, kPeriod = dsDot, sep_Comma = dsComma, // 029's reports
		Comma = dsComma, sepComma = dsComma } // 073's

	public static class TCyveviaFormatting
	{
		// Delphi's global format settings (SysUtils), by which the VCL formats numbers; the engine bridge sets its
		// thread's culture to the invariant one.
		static string DecSep => Borland.Vcl.Units.SysUtils.DecimalSeparator;
		static string ThousandSep => Borland.Vcl.Units.SysUtils.ThousandSeparator;

		public static double RoundDecimal(double Value, int MaxDec) => Math.Round(Value, Math.Max(0, Math.Min(MaxDec, 15)), MidpointRounding.AwayFromZero);

		/// <summary>Rounded to MaxDec decimals, at least MinDec shown (all MaxDec with ShowMaxDecIfAnyDecimals when
		/// any decimal is not zero); no thousand separators; the decimal separator is Sep.</summary>
		static string DoubleAsString(double Value, int MinDec, int MaxDec, bool ShowMaxDecIfAnyDecimals, string Sep)
		{
			MinDec = Math.Max(MinDec, 0); MaxDec = MaxDec < 0 ? 15 : Math.Max(MaxDec, MinDec);
			Value = RoundDecimal(Value, MaxDec);
			string S = Math.Abs(Value).ToString("F" + MaxDec, CultureInfo.InvariantCulture);
			int Dot = S.IndexOf('.');
			if (Dot >= 0)
			{
				string Dec = S.Substring(Dot + 1);
				if (!(ShowMaxDecIfAnyDecimals && Dec.TrimEnd('0') != "")) Dec = Dec.TrimEnd('0');
				if (Dec.Length < MinDec) Dec = Dec.PadRight(MinDec, '0');
				S = S.Substring(0, Dot) + (Dec == "" ? "" : Sep + Dec);
			}
			return (Value < 0 ? "-" : "") + S;
		}

		public static string GetDoubleAsString(double Value, int MinDec, int MaxDec, bool ShowMaxDecIfAnyDecimals = false) =>
			DoubleAsString(Value, MinDec, MaxDec, ShowMaxDecIfAnyDecimals, DecSep);

		/// <summary>Puts Separator (the system's when empty) between each three digits of the number's integer part.</summary>
		public static string GetThousandSeparatedNumber(string S, string Separator)
		{
			if (string.IsNullOrEmpty(Separator)) Separator = ThousandSep;
			S = S ?? "";
			int Start = S.StartsWith("-") ? 1 : 0, End = Start;
			while (End < S.Length && char.IsDigit(S[End])) End++;
			string Digits = S.Substring(Start, End - Start);
			for (int i = Digits.Length - 3; i > 0; i -= 3) Digits = Digits.Insert(i, Separator);
			return S.Substring(0, Start) + Digits + S.Substring(End);
		}

		public static string FormatNumber(double Value, bool ShowZero, int MinDec, int MaxDec, bool ThousandSep, bool ShowMaxDecIfAnyDecimals = false) =>
			FormatNumberExt(Value, true, ShowZero ? TShowZero.szAlways : TShowZero.szNever, TDecimalSeparator.dsDefault, MinDec, MaxDec,
				ThousandSep ? TShowThousandOptions.stoDefault : TShowThousandOptions.stoNo, "", ShowMaxDecIfAnyDecimals);

		/// <summary>The number as a format of FormatListUnit shows it; AnythingIn tells whether the field holds data.</summary>
		public static string FormatNumberExt(double Value, bool AnythingIn, TShowZero ShowZero, TDecimalSeparator DecSeparator, int MinDec, int MaxDec,
			TShowThousandOptions ShowThousand, string ThousandCustom, bool ShowMaxDecIfAnyDecimals)
		{
			string Sep = DecSeparator == TDecimalSeparator.dsDot ? "." : DecSeparator == TDecimalSeparator.dsComma ? "," : DecSep;
			bool Zero = RoundDecimal(Value, MaxDec < 0 ? 15 : MaxDec) == 0;
			if (Zero && (ShowZero == TShowZero.szNever || (ShowZero == TShowZero.szDefined && !AnythingIn))) return "";
			string S = DoubleAsString(Value, MinDec, MaxDec, ShowMaxDecIfAnyDecimals, Sep);
			switch (ShowThousand)
			{
				case TShowThousandOptions.stoDefault: return GetThousandSeparatedNumber(S, ThousandSep);
				case TShowThousandOptions.stoSpace: return GetThousandSeparatedNumber(S, " ");
				case TShowThousandOptions.stoCustom: return string.IsNullOrEmpty(ThousandCustom) ? S : GetThousandSeparatedNumber(S, ThousandCustom);
				default: return S;
			}
		}

		/// <summary>Fills the format: %C century, %Y year (two digits), %M month, %D day, %LM and %SM the month's
		/// long and short name, %H hour, %N minute, %S second.</summary>
		public static string GetDateTimeString(TDateTime Value, string Format)
		{
			DateTime D = Value.ToDateTime();
			return new StringBuilder(Format ?? "").Replace("%LM", Borland.Vcl.Units.SysUtils.LongMonthNames[D.Month - 1])
				.Replace("%SM", Borland.Vcl.Units.SysUtils.ShortMonthNames[D.Month - 1])
				.Replace("%C", (D.Year / 100).ToString("00")).Replace("%Y", (D.Year % 100).ToString("00")).Replace("%M", D.Month.ToString("00"))
				.Replace("%D", D.Day.ToString("00")).Replace("%H", D.Hour.ToString("00")).Replace("%N", D.Minute.ToString("00"))
				.Replace("%S", D.Second.ToString("00")).ToString();
		}

		/// <summary>Fills the format: %P the page, %T the number of pages.</summary>
		public static string GetPageString(int Page, int MaxPage, string Format) =>
			(Format ?? "").Replace("%P", Page.ToString()).Replace("%T", MaxPage.ToString());
	}
}

namespace CyveviaFormattingUnit.Units
{
	public sealed class CyveviaFormattingUnit { }
}
