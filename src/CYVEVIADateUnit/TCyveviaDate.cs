// CYVEVIADateUnit: the program's date (year, month, day; the Delphi day number as DelphiDateFactor), the date
// rules (masks) that dates are shown and typed in, and the ISO 8601 text of dates in the XML files.
// Masks name the digits: XXXX (or XX) the year, YY the month, ZZ the day.
using System;
using System.Globalization;
using System.IO;
using Borland.Delphi;

namespace CYVEVIADateUnit
{
	/// <summary>Rule numbers for the date kinds.</summary>
	public static class TDateFormat
	{
		public const byte ShortDate = TDateRules.XXYYZZ, MediumDate = TDateRules.XXXX_YY_ZZ, LongDate = TDateRules.XXXXYYZZ;
	}

	public class TCyveviaDate
	{
		/// <summary>Parse mode of IsValidDate: day, month, year order first, then year first.</summary>
		public const int mpYMD = 0, mpDMYfb = 1;

		public ushort Year, Month, Day;

		public TCyveviaDate() { }
		public TCyveviaDate(TDateTime D) { DelphiDateFactor = D; }

		public void Free() { }

		public bool IsValidDate() => Year >= 1 && Year <= 9999 && Month >= 1 && Month <= 12 && Day >= 1 && Day <= DateTime.DaysInMonth(Year, Month);

		/// <summary>The Delphi day number; 0 when the date is not valid (set 0 to clear).</summary>
		public TDateTime DelphiDateFactor
		{
			get => IsValidDate() ? new TDateTime(Year, Month, Day) : new TDateTime(0);
			set
			{
				if (value.Value == 0) { SetDate(0, 0, 0); return; }
				DateTime D = value.ToDateTime();
				SetDate((ushort)D.Year, (ushort)D.Month, (ushort)D.Day);
			}
		}

		public void SetDate(ushort AYear, ushort AMonth, ushort ADay) { Year = AYear; Month = AMonth; Day = ADay; }

		public void CurrentDate() => DelphiDateFactor = DateTime.Today;

		public void Assign(TCyveviaDate Source) => SetDate(Source.Year, Source.Month, Source.Day);

		/// <summary>Reads the binary record: year, month and day as 2-byte words.</summary>
		public void Read(Stream Stream)
		{
			byte[] B = new byte[6];
			if (Stream.Read(B, 0, 6) != 6) throw new Borland.Vcl.EReadError("Stream read error");
			SetDate(BitConverter.ToUInt16(B, 0), BitConverter.ToUInt16(B, 2), BitConverter.ToUInt16(B, 4));
		}

		/// <summary>Takes a date typed in any of the rules; false (date cleared) when the text is no date.</summary>
		public bool FromString(string S) => TDateRules.GetInstance().GetDate(this, S) && IsValidDate();

		public string ToStringRule(int Rule) => TDateRules.GetInstance().ConvertDateToMask(this, (byte)Rule);

		public override string ToString() => TDateRules.GetInstance().ConvertDateToMainRule(this);

		public string MonthName() => IsValidDate() ? CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Month) : "";

		public string ShortMonthName(bool UpperFirst)
		{
			string S = IsValidDate() ? CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(Month).TrimEnd('.') : "";
			return UpperFirst && S != "" ? char.ToUpper(S[0]) + S.Substring(1) : S;
		}

		/// <summary>Months from this date's month to EndDate's, both counted (2023-01-01..2023-12-31 gives 12).</summary>
		public int MonthInPeriod(TCyveviaDate EndDate) => (EndDate.Year - Year) * 12 + EndDate.Month - Month + 1;

		/// <summary>Days from this date to ToDate (the next day gives 1).</summary>
		public int DaysInPeriod(TCyveviaDate ToDate) => (int)Math.Round(ToDate.DelphiDateFactor.Value - DelphiDateFactor.Value);

		public void AddDaysToDate(ushort Days) => DelphiDateFactor = DelphiDateFactor.ToDateTime().AddDays(Days);

		/// <summary>Moves the date on by Months; a month end stays a month end (2023-12-31 + 12 gives 2024-12-31).</summary>
		public void AddMonthToDate(ushort Months)
		{
			DateTime D = DelphiDateFactor.ToDateTime();
			bool MonthEnd = D.Day == DateTime.DaysInMonth(D.Year, D.Month);
			D = D.AddMonths(Months);
			DelphiDateFactor = MonthEnd ? new DateTime(D.Year, D.Month, DateTime.DaysInMonth(D.Year, D.Month)) : D;
		}

		public static bool IsValidDate(string S) => IsValidDate(mpYMD, S);

		public static bool IsValidDate(int ParseMode, string S) { var D = new TCyveviaDate(); return TDateRules.GetInstance().GetDate(D, S, "", ParseMode == mpDMYfb) && D.IsValidDate(); }

		/// <summary>"yyyy-mm-dd", or "yyyy-mm-ddThh:nn:ss" for a time other than midnight.</summary>
		public static string DateTimeToISO8601Str(TDateTime D)
		{
			DateTime T = D.ToDateTime();
			return T.ToString(T.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>The date (and time) of an ISO 8601 text; 0 for an empty or wrong text.</summary>
		public static TDateTime ISO8601StrToDateTime(string S)
		{
			return DateTime.TryParse((S ?? "").Trim(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime D)
				? (TDateTime)D : new TDateTime(0);
		}
	}

	public class TDateRules
	{
		public const byte XXYYZZ = 1, XXXX_YY_ZZ = 2, XXXXYYZZ = 3, XX_YY_ZZ = 4, XXXX = 5, XXXX_YY = 6;
		/// <summary>The rules as date formats, by rule number (0: the system's short date).</summary>
		static readonly string[] FRules = { "", "yyMMdd", "yyyy-MM-dd", "yyyyMMdd", "yy-MM-dd", "yyyy", "yyyy-MM" };
		static TDateRules FInstance;

		public static TDateRules GetInstance() => FInstance ?? (FInstance = new TDateRules());

		/// <summary>The rule that dates are shown in unless a field names another.</summary>
		public byte MainRule = XXXXYYZZ;

		public string AllowedInputChars => "0123456789-./ ";

		public string get_Rules(byte Rule) => Rule < FRules.Length && Rule > 0 ? FRules[Rule] : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

		public string ConvertDateToMask(TCyveviaDate Date, byte Rule) => Date.IsValidDate() ? ConvertDateToMask(Date.DelphiDateFactor, Rule) : "";

		public string ConvertDateToMask(TDateTime Date, byte Rule) => Date.ToDateTime().ToString(get_Rules(Rule), CultureInfo.InvariantCulture);

		public string ConvertDateToMainRule(TCyveviaDate Date) => ConvertDateToMask(Date, MainRule);

		public string ConvertDateToMainRule(TDateTime Date) => ConvertDateToMask(Date, MainRule);

		public bool GetDate(ref TDateTime Date, string S, string Mask = "")
		{
			var D = new TCyveviaDate();
			bool Result = GetDate(D, S, Mask);
			if (Result) Date = D.DelphiDateFactor;
			return Result;
		}

		/// <summary>Reads a date typed as yyyymmdd, yymmdd, or in parts (year first, or day first when the year has
		/// four digits at the end) separated by - . / or blanks; else in the system's date format. The date is
		/// cleared when the text is no date. A blank text is taken (true) as no date, as the date edits' handler
		/// (TReDateFormatHandler: only a text that cannot be read throws) and the key-ratio page's dates read it.</summary>
		public bool GetDate(TCyveviaDate Date, string S, string Mask = "", bool DayFirst = false)
		{
			S = (S ?? "").Trim();
			string[] P = S.Split(new[] { '-', '.', '/', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int y = 0, m = 0, d = 0;
			bool Numbers = Array.TrueForAll(P, p => p.Length > 0 && p.Length <= 8 && ulong.TryParse(p, out _));
			if (Numbers && P.Length == 1 && (S.Length == 8 || S.Length == 6))
			{
				int yl = S.Length - 4;
				y = int.Parse(S.Substring(0, yl)); m = int.Parse(S.Substring(yl, 2)); d = int.Parse(S.Substring(yl + 2, 2));
				if (yl == 2) y = Century(y);
			}
			else if (Numbers && P.Length == 3)
			{
				bool Dmy = P[2].Length == 4 || (DayFirst && P[0].Length <= 2);
				y = int.Parse(Dmy ? P[2] : P[0]); m = int.Parse(P[1]); d = int.Parse(Dmy ? P[0] : P[2]);
				if ((Dmy ? P[2] : P[0]).Length <= 2) y = Century(y);
			}
			else if (S != "" && DateTime.TryParse(S, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime T)) { y = T.Year; m = T.Month; d = T.Day; }
			Date.SetDate((ushort)y, (ushort)m, (ushort)d);
			if (!Date.IsValidDate()) Date.SetDate(0, 0, 0);
			return Date.IsValidDate() || S == "";
		}

		static int Century(int y) => y + (y < 50 ? 2000 : 1900);
	}
}

namespace CYVEVIADateUnit.Units
{
	public sealed class CYVEVIADateUnit { }
}
