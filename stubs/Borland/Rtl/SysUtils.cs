// Stand-in for the Delphi for .NET runtime's SysUtils unit (Borland.Vcl.Units.SysUtils and its types in
// Borland.Vcl): strings, number and date conversion with Delphi's format settings and format strings,
// Format, files and directories (FindFirst/FindNext...), GUIDs. Done on the .NET Framework's classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
  public enum TFloatFormat { ffGeneral, ffExponent, ffFixed, ffNumber, ffCurrency }
  [Flags] public enum TReplaceFlags { rfReplaceAll = 1, rfIgnoreCase = 2 }
  public enum TReplaceFlag { rfReplaceAll, rfIgnoreCase }

  /// <summary>Delphi's locale settings for number, currency and date text.</summary>
  public struct TFormatSettings
  {
    public string CurrencyString, DecimalSeparator, ThousandSeparator, DateSeparator, TimeSeparator,
      ShortDateFormat, LongDateFormat, ShortTimeFormat, LongTimeFormat, TimeAMString, TimePMString;
    public byte CurrencyFormat, NegCurrFormat, CurrencyDecimals;
    public string[] ShortMonthNames, LongMonthNames, ShortDayNames, LongDayNames;
    public int TwoDigitYearCenturyWindow;

    /// <summary>Settings taken from a .NET culture, in Delphi's notation.</summary>
    public static TFormatSettings FromCulture(CultureInfo c)
    {
      var n = c.NumberFormat; var d = c.DateTimeFormat;
      string DelphiDate(string f) => f.Replace("M", "m").Replace(d.DateSeparator, "/");
      var fs = new TFormatSettings
      {
        CurrencyString = n.CurrencySymbol, DecimalSeparator = n.NumberDecimalSeparator,
        ThousandSeparator = n.NumberGroupSeparator, DateSeparator = d.DateSeparator, TimeSeparator = d.TimeSeparator,
        ShortDateFormat = DelphiDate(d.ShortDatePattern), LongDateFormat = DelphiDate(d.LongDatePattern),
        ShortTimeFormat = d.ShortTimePattern.Replace("m", "n").Replace("H", "h"), LongTimeFormat = d.LongTimePattern.Replace("m", "n").Replace("H", "h"),
        TimeAMString = d.AMDesignator, TimePMString = d.PMDesignator,
        CurrencyFormat = (byte)n.CurrencyPositivePattern, NegCurrFormat = (byte)n.CurrencyNegativePattern, CurrencyDecimals = (byte)n.CurrencyDecimalDigits,
        ShortMonthNames = d.AbbreviatedMonthNames.Take(12).ToArray(), LongMonthNames = d.MonthNames.Take(12).ToArray(),
        ShortDayNames = d.AbbreviatedDayNames, LongDayNames = d.DayNames, TwoDigitYearCenturyWindow = 50,
      };
      if (fs.DecimalSeparator == fs.ThousandSeparator) fs.ThousandSeparator = fs.DecimalSeparator == "." ? "," : ".";
      return fs;
    }
    /// <summary>Fills the record from the current locale (the compiler's record initialiser).</summary>
    public void __Initialize__() { this = FromCulture(CultureInfo.CurrentCulture); }
    internal NumberFormatInfo Nfi()
    {
      var n = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
      n.NumberDecimalSeparator = n.CurrencyDecimalSeparator = n.PercentDecimalSeparator = DecimalSeparator ?? ".";
      n.NumberGroupSeparator = n.CurrencyGroupSeparator = n.PercentGroupSeparator = ThousandSeparator ?? "";
      n.CurrencySymbol = CurrencyString ?? "";
      n.CurrencyPositivePattern = CurrencyFormat % 4; n.CurrencyNegativePattern = NegCurrFormat % 16;
      n.CurrencyDecimalDigits = CurrencyDecimals;
      return n;
    }
  }

  /// <summary>A file found by FindFirst / FindNext.</summary>
  public struct TSearchRec
  {
    public int Time;
    public long Size;
    public int Attr;
    public string Name;
    public int ExcludeAttr;
    public IntPtr FindHandle;
    internal string[] Entries; internal int Index; internal int Mask;
  }

  /// <summary>The system's installed languages (SysUtils.Languages).</summary>
  public class TLanguages
  {
    readonly CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures).Where(c => c.LCID != 4096).OrderBy(c => c.LCID).ToArray();
    public int Count => cultures.Length;
    public string get_Name(int i) => cultures[i].DisplayName;
    public string get_Ext(int i) => cultures[i].ThreeLetterWindowsLanguageName;
    public uint get_LocaleID(int i) => (uint)cultures[i].LCID;
    public int IndexOf(int id) => Array.FindIndex(cultures, c => c.LCID == id);
    public int IndexOf(uint id) => IndexOf((int)id);
    /// <summary>Ext[i]: the resource-file extension of language i (the indexed property Delphi callers read).</summary>
    public TIndexed<string> Ext => new TIndexed<string>(get_Ext);
    public struct TIndexed<T> { readonly Func<int, T> get; public TIndexed(Func<int, T> g) { get = g; } public T this[int i] => get(i); }
  }
}

namespace Borland.Vcl.Units
{
  public static partial class SysUtils
  {
    public const string EmptyStr = "";
    public const string PathDelim = "\\";
    public const string DriveDelim = ":";
    public const string PathSep = ";";
    public const int fmCreate = 0xFFFF, fmOpenRead = 0, fmOpenWrite = 1, fmOpenReadWrite = 2,
      fmShareCompat = 0, fmShareExclusive = 0x10, fmShareDenyWrite = 0x20, fmShareDenyRead = 0x30, fmShareDenyNone = 0x40;
    public const int faReadOnly = 1, faHidden = 2, faSysFile = 4, faVolumeID = 8, faDirectory = 0x10, faArchive = 0x20, faAnyFile = 0x3F;
    public static readonly int Win32Platform = 2, Win32MajorVersion = 6, Win32MinorVersion = 1;

    // --- the global format settings (Delphi keeps them as variables)
    internal static TFormatSettings FS = TFormatSettings.FromCulture(CultureInfo.CurrentCulture);
    public static string CurrencyString { get => FS.CurrencyString; set => FS.CurrencyString = value; }
    public static string DecimalSeparator { get => FS.DecimalSeparator; set => FS.DecimalSeparator = value; }
    public static string ThousandSeparator { get => FS.ThousandSeparator; set => FS.ThousandSeparator = value; }
    public static string DateSeparator { get => FS.DateSeparator; set => FS.DateSeparator = value; }
    public static string TimeSeparator { get => FS.TimeSeparator; set => FS.TimeSeparator = value; }
    public static string ShortDateFormat { get => FS.ShortDateFormat; set => FS.ShortDateFormat = value; }
    public static string LongDateFormat { get => FS.LongDateFormat; set => FS.LongDateFormat = value; }
    public static string ShortTimeFormat { get => FS.ShortTimeFormat; set => FS.ShortTimeFormat = value; }
    public static string LongTimeFormat { get => FS.LongTimeFormat; set => FS.LongTimeFormat = value; }
    public static byte CurrencyDecimals { get => FS.CurrencyDecimals; set => FS.CurrencyDecimals = value; }
    public static string[] LongMonthNames => FS.LongMonthNames;
    public static string[] ShortMonthNames => FS.ShortMonthNames;
    public static string[] LongDayNames => FS.LongDayNames;
    public static string[] ShortDayNames => FS.ShortDayNames;
    public static int TwoDigitYearCenturyWindow { get => FS.TwoDigitYearCenturyWindow; set => FS.TwoDigitYearCenturyWindow = value; }
    public static TFormatSettings GetFormatSettings() => FS;
    public static void GetLocaleFormatSettings(int lcid, ref TFormatSettings fs)
    {
      CultureInfo c;
      try { c = lcid == 2048 || lcid == 1024 ? CultureInfo.CurrentCulture : new CultureInfo(lcid); } catch (ArgumentException) { c = CultureInfo.CurrentCulture; }
      fs = TFormatSettings.FromCulture(c);
    }
    static TLanguages languages;
    public static TLanguages Languages() => languages ?? (languages = new TLanguages());

    // --- strings
    public static string Trim(string s) => (s ?? "").Trim(TrimChars);
    public static string TrimLeft(string s) => (s ?? "").TrimStart(TrimChars);
    public static string TrimRight(string s) => (s ?? "").TrimEnd(TrimChars);
    static readonly char[] TrimChars = Enumerable.Range(0, 33).Select(i => (char)i).ToArray();
    public static string UpperCase(string s) => new string((s ?? "").Select(c => c >= 'a' && c <= 'z' ? (char)(c - 32) : c).ToArray());
    public static string LowerCase(string s) => new string((s ?? "").Select(c => c >= 'A' && c <= 'Z' ? (char)(c + 32) : c).ToArray());
    public static string AnsiUpperCase(string s) => (s ?? "").ToUpper();
    public static string AnsiLowerCase(string s) => (s ?? "").ToLower();
    public static string AnsiUpperCaseFileName(string s) => AnsiUpperCase(s);
    public static int CompareStr(string a, string b) => string.CompareOrdinal(a ?? "", b ?? "");
    public static int CompareText(string a, string b) => string.CompareOrdinal(UpperCase(a), UpperCase(b));
    public static bool SameText(string a, string b) => CompareText(a, b) == 0;
    public static int AnsiCompareStr(string a, string b) => string.Compare(a ?? "", b ?? "", StringComparison.CurrentCulture);
    public static int AnsiCompareText(string a, string b) => string.Compare(a ?? "", b ?? "", StringComparison.CurrentCultureIgnoreCase);
    public static bool AnsiSameText(string a, string b) => AnsiCompareText(a, b) == 0;
    public static bool AnsiSameStr(string a, string b) => AnsiCompareStr(a, b) == 0;
    public static int WideCompareStr(string a, string b) => AnsiCompareStr(a, b);
    public static bool WideSameStr(string a, string b) => AnsiCompareStr(a, b) == 0;
    public static bool WideSameText(string a, string b) => AnsiCompareText(a, b) == 0;
    public static int AnsiPos(string sub, string s) => Borland.Delphi.Units.System.Pos(sub, s);
    public static string QuotedStr(string s) => "'" + (s ?? "").Replace("'", "''") + "'";
    public static string StringReplace(string s, string old, string @new, TReplaceFlags flags)
    {
      s = s ?? "";
      if (string.IsNullOrEmpty(old)) return s;
      var cmp = (flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
      var sb = new StringBuilder(); int start = 0, i;
      while ((i = s.IndexOf(old, start, cmp)) >= 0)
      {
        sb.Append(s, start, i - start).Append(@new);
        start = i + old.Length;
        if ((flags & TReplaceFlags.rfReplaceAll) == 0) break;
      }
      return sb.Append(s, start, s.Length - start).ToString();
    }
    public static int LastDelimiter(string delims, string s)
    {
      for (int i = (s ?? "").Length - 1; i >= 0; i--) if (delims.IndexOf(s[i]) >= 0) return i + 1;
      return 0;
    }
    public static string IntToStr(long v) => v.ToString(CultureInfo.InvariantCulture);
    public static string IntToHex(long v, int digits) => v.ToString("X" + digits);
    public static string IntToStrZeroPad(long v, int digits) => v.ToString(CultureInfo.InvariantCulture).PadLeft(digits, '0');
    public static bool TryStrToInt(string s, out int v)
    {
      s = (s ?? "").Trim();
      if (s.StartsWith("$") || s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        return int.TryParse(s.Substring(s[0] == '$' ? 1 : 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v);
      return int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v);
    }
    public static int StrToInt(string s) => TryStrToInt(s, out var v) ? v : throw NotValid(s, "integer");
    public static int StrToIntDef(string s, int def) => TryStrToInt(s, out var v) ? v : def;
    public static bool TryStrToInt64(string s, out long v) => long.TryParse((s ?? "").Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v);
    public static long StrToInt64(string s) => TryStrToInt64(s, out var v) ? v : throw NotValid(s, "integer");
    public static long StrToInt64Def(string s, long def) => TryStrToInt64(s, out var v) ? v : def;
    /// <summary>StrToBool with a default for text that is no boolean.</summary>
    public static bool StrToBool(string s, bool Default) { try { return StrToBool(s); } catch (Exception) { return Default; } }
    public static bool StrToBool(string s)
    {
      if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase)) return true;
      if (string.Equals(s, "false", StringComparison.OrdinalIgnoreCase)) return false;
      if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d != 0;
      throw new EConvertError("'" + s + "' is not a valid boolean value");
    }
    public static string BoolToStr(bool b, bool useBoolStrs = false) => useBoolStrs ? (b ? "True" : "False") : (b ? "-1" : "0");
    static EConvertError NotValid(string s, string what) => new EConvertError(string.Format("'{0}' is not a valid {1} value", s, what).Replace("valid integer value", "valid integer value"));

    // --- floats and currency
    public static bool TryStrToFloat(string s, out double v, TFormatSettings fs)
    {
      s = (s ?? "").Trim();
      return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands & ~NumberStyles.AllowThousands, fs.Nfi(), out v) && s.Length > 0;
    }
    public static bool TryStrToFloat(string s, out double v) => TryStrToFloat(s, out v, FS);
    public static double StrToFloat(string s, TFormatSettings fs) => TryStrToFloat(s, out var v, fs) ? v : throw new EConvertError("'" + s + "' is not a valid floating point value");
    public static double StrToFloat(string s) => StrToFloat(s, FS);
    public static double StrToFloatDef(string s, double def, TFormatSettings fs) => TryStrToFloat(s, out var v, fs) ? v : def;
    public static double StrToFloatDef(string s, double def) => StrToFloatDef(s, def, FS);
    public static bool TryStrToCurr(string s, out Currency v, TFormatSettings fs) { bool ok = TryStrToFloat(s, out var d, fs); v = ok ? (Currency)(decimal)d : default(Currency); return ok; }
    public static bool TryStrToCurr(string s, out Currency v) => TryStrToCurr(s, out v, FS);
    public static Currency StrToCurr(string s, TFormatSettings fs) => TryStrToCurr(s, out var v, fs) ? v : throw new EConvertError("'" + s + "' is not a valid floating point value");
    public static Currency StrToCurr(string s) => StrToCurr(s, FS);
    public static Currency StrToCurrDef(string s, Currency def, TFormatSettings fs) => TryStrToCurr(s, out var v, fs) ? v : def;
    public static Currency StrToCurrDef(string s, Currency def) => StrToCurrDef(s, def, FS);
    /// <summary>ffGeneral with 15 significant digits, the shortest form.</summary>
    public static string FloatToStr(double v, TFormatSettings fs) => v.ToString("G15", fs.Nfi());
    public static string FloatToStr(double v) => FloatToStr(v, FS);
    public static string FloatToStrF(double v, TFloatFormat f, int precision, int digits, TFormatSettings fs)
    {
      var n = fs.Nfi();
      if (precision > 15) precision = 15;
      if (f != TFloatFormat.ffGeneral && f != TFloatFormat.ffExponent && global::System.Math.Abs(v) >= global::System.Math.Pow(10, precision)) f = TFloatFormat.ffGeneral;
      switch (f)
      {
        case TFloatFormat.ffFixed: return v.ToString("F" + digits, n);
        case TFloatFormat.ffNumber: return v.ToString("N" + digits, n);
        case TFloatFormat.ffCurrency: return v.ToString("C" + digits, n);
        case TFloatFormat.ffExponent: return v.ToString((precision > 0 ? "0." + new string('0', precision - 1) : "0") + "E+" + new string('0', global::System.Math.Max(digits, 1)), n);
        default: return v.ToString("G" + precision, n);
      }
    }
    public static string FloatToStrF(double v, TFloatFormat f, int precision, int digits) => FloatToStrF(v, f, precision, digits, FS);
    public static string CurrToStr(Currency v) => FloatToStr((double)v);
    public static string CurrToStr(Currency v, TFormatSettings fs) => FloatToStr((double)v, fs);
    public static string CurrToStrF(Currency v, TFloatFormat f, int digits) => FloatToStrF((double)v, f, 19, digits);
    public static string CurrToStrF(Currency v, TFloatFormat f, int digits, TFormatSettings fs) => FloatToStrF((double)v, f, 19, digits, fs);
    /// <summary>Delphi FormatFloat: '#', '0', '.', ',', 'E+', quoted text and ';' sections, with the settings' separators.</summary>
    public static string FormatFloat(string format, double v, TFormatSettings fs)
    {
      if (string.IsNullOrEmpty(format)) return FloatToStr(v, fs);
      var sb = new StringBuilder();
      for (int i = 0; i < format.Length; i++)
      {
        char c = format[i];
        if (c == '"' || c == '\'')
        {
          int j = format.IndexOf(c, i + 1); if (j < 0) j = format.Length;
          sb.Append('\'').Append(format.Substring(i + 1, j - i - 1).Replace("'", "\\'")).Append('\'');
          i = j;
        }
        else if (c == '\\' || c == '%' || c == '‰') sb.Append('\\').Append(c);
        else sb.Append(c);
      }
      return v.ToString(sb.ToString(), fs.Nfi());
    }
    public static string FormatFloat(string format, double v) => FormatFloat(format, v, FS);
    public static string FormatCurr(string format, Currency v) => FormatFloat(format, (double)v);

    // --- Format: Delphi's %[index:][-][width][.prec]type with d u e f g n m p s x
    public static string Format(string fmt, object[] args, TFormatSettings fs)
    {
      var sb = new StringBuilder(); int argi = 0; args = args ?? new object[0];
      for (int i = 0; i < fmt.Length; i++)
      {
        char c = fmt[i];
        if (c != '%') { sb.Append(c); continue; }
        if (++i >= fmt.Length) break;
        if (fmt[i] == '%') { sb.Append('%'); continue; }
        int start = i; bool left = false; int width = -1, prec = -1;
        int ReadNum() { if (fmt[i] == '*') { i++; return Convert.ToInt32(args[argi++]); } int n = 0, s0 = i; while (i < fmt.Length && char.IsDigit(fmt[i])) n = n * 10 + fmt[i++] - '0'; return i > s0 ? n : -1; }
        int num = ReadNum();
        if (i < fmt.Length && fmt[i] == ':') { argi = num; i++; num = -1; }
        if (i < fmt.Length && fmt[i] == '-') { left = true; i++; }
        if (num < 0) num = ReadNum();
        width = num;
        if (i < fmt.Length && fmt[i] == '.') { i++; prec = ReadNum(); }
        if (i >= fmt.Length) throw new EConvertError("Format '" + fmt + "' invalid or incompatible with argument");
        char t = char.ToLowerInvariant(fmt[i]);
        if (argi >= args.Length) throw new EConvertError("Format '" + fmt + "' invalid or incompatible with argument");
        object a = args[argi++]; string r; var n = fs.Nfi();
        switch (t)
        {
          case 'd': case 'u':
            if (!(a is IConvertible) || a is double || a is float || a is decimal || a is string) throw new EConvertError("Format '" + fmt + "' invalid or incompatible with argument");
            long l = Convert.ToInt64(a); r = global::System.Math.Abs(l).ToString(CultureInfo.InvariantCulture);
            if (prec > r.Length) r = r.PadLeft(prec, '0');
            if (l < 0) r = "-" + r; break;
          case 'x': r = Convert.ToInt64(a).ToString("X" + (prec > 0 ? prec : 0)); break;
          case 'f': r = ToDouble(a, fmt).ToString("F" + (prec < 0 ? 2 : prec), n); break;
          case 'n': r = ToDouble(a, fmt).ToString("N" + (prec < 0 ? 2 : prec), n); break;
          case 'm': r = ToDouble(a, fmt).ToString("C" + (prec < 0 ? fs.CurrencyDecimals : prec), n); break;
          case 'e': r = ToDouble(a, fmt).ToString("0." + new string('0', global::System.Math.Max((prec < 0 ? 15 : prec) - 1, 0)) + "E+000", n); break;
          case 'g': r = ToDouble(a, fmt).ToString("G" + (prec < 0 ? 15 : prec), n); break;
          case 's':
            if (a is IConvertible && !(a is string) && !(a is char)) throw new EConvertError("Format '" + fmt + "' invalid or incompatible with argument");
            r = a?.ToString() ?? ""; if (prec >= 0 && prec < r.Length) r = r.Substring(0, prec); break;
          case 'p': r = Convert.ToInt64(a is IntPtr p ? p.ToInt64() : a).ToString("X8"); break;
          default: throw new EConvertError("Format '" + fmt + "' invalid or incompatible with argument");
        }
        if (width > r.Length) r = left ? r.PadRight(width) : r.PadLeft(width);
        sb.Append(r);
      }
      return sb.ToString();
    }
    static double ToDouble(object a, string fmt) =>
      a is IConvertible && !(a is string) && !(a is char) && !(a is bool) ? Convert.ToDouble(a, CultureInfo.InvariantCulture) : throw new EConvertError("Format '" + fmt + "' invalid or incompatible with argument");
    public static string Format(string fmt, params object[] args) => Format(fmt, args, FS);

    // --- dates (TDateTime: Delphi day numbers)
    public static TDateTime Now() => DateTime.Now;
    public static TDateTime Date() => DateTime.Today;
    public static TDateTime Time() => new TDateTime(DateTime.Now.TimeOfDay.TotalDays);
    public static TDateTime GetTime() => Time();
    public static int CurrentYear() => DateTime.Today.Year;
    public static TDateTime MaxDateTime() => new TDateTime(2958465.99999);
    public static TDateTime MinDateTime() => new TDateTime(-693593);
    public static bool IsLeapYear(int y) => DateTime.IsLeapYear(y);
    public static TDateTime EncodeDate(int y, int m, int d)
    {
      if (y < 1 || y > 9999 || m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(y, m)) throw new EConvertError("Invalid argument to date encode");
      return new TDateTime(y, m, d);
    }
    public static TDateTime EncodeTime(int h, int n, int s, int ms)
    {
      if (h < 0 || h > 23 || n < 0 || n > 59 || s < 0 || s > 59 || ms < 0 || ms > 999) throw new EConvertError("Invalid argument to time encode");
      return new TDateTime((h * 3600000.0 + n * 60000.0 + s * 1000.0 + ms) / 86400000.0);
    }
    public static bool TryEncodeDate(int y, int m, int d, out TDateTime r)
    {
      r = default(TDateTime);
      if (y < 1 || y > 9999 || m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(y, m)) return false;
      r = new TDateTime(y, m, d); return true;
    }
    public static void DecodeDate(TDateTime dt, ref ushort y, ref ushort m, ref ushort d) { var x = dt.ToDateTime(); y = (ushort)x.Year; m = (ushort)x.Month; d = (ushort)x.Day; }
    public static void DecodeDate(TDateTime dt, ref int y, ref int m, ref int d) { var x = dt.ToDateTime(); y = x.Year; m = x.Month; d = x.Day; }
    public static void DecodeTime(TDateTime dt, ref ushort h, ref ushort n, ref ushort s, ref ushort ms)
    {
      long t = (long)global::System.Math.Round(global::System.Math.Abs(dt.Value - global::System.Math.Truncate(dt.Value)) * 86400000.0);
      h = (ushort)(t / 3600000); n = (ushort)(t / 60000 % 60); s = (ushort)(t / 1000 % 60); ms = (ushort)(t % 1000);
    }
    public static void DecodeTime(TDateTime dt, ref int h, ref int n, ref int s, ref int ms)
    { ushort a = 0, b = 0, c = 0, e = 0; DecodeTime(dt, ref a, ref b, ref c, ref e); h = a; n = b; s = c; ms = e; }
    public static int DayOfWeek(TDateTime dt) => (int)dt.ToDateTime().DayOfWeek + 1;
    /// <summary>Adds months; a day past the new month's end becomes its last day. The time of day is kept.</summary>
    public static TDateTime IncMonth(TDateTime dt, int n = 1)
    {
      var x = dt.ToDateTime();
      return new TDateTime(TDateTime.FromDateTime(x.AddMonths(n)));
    }
    public static string DateToStr(TDateTime dt, TFormatSettings fs) => FormatDateTime("ddddd", dt, fs);
    public static string DateToStr(TDateTime dt) => DateToStr(dt, FS);
    public static string TimeToStr(TDateTime dt) => FormatDateTime("tt", dt);
    public static string DateTimeToStr(TDateTime dt) => FormatDateTime("c", dt);
    public static string DateTimeToStr(TDateTime dt, TFormatSettings fs) => FormatDateTime("c", dt, fs);
    public static TDateTime StrToDateTime(string s, TFormatSettings fs)
    {
      s = (s ?? "").Trim(); int sp = s.IndexOf(' ');
      if (sp < 0) return StrToDate(s, fs);
      var t = s.Substring(sp + 1).Split(new[] { fs.TimeSeparator }, StringSplitOptions.None).Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToArray();
      return new TDateTime(StrToDate(s.Substring(0, sp), fs).Value + EncodeTime(t[0], t[1], t.Length > 2 ? t[2] : 0, 0).Value);
    }
    public static void DateTimeToString(ref string result, string format, TDateTime dt) => result = FormatDateTime(format, dt);
    public static string FormatDateTime(string format, TDateTime dt) => FormatDateTime(format, dt, FS);
    /// <summary>Delphi date format: d dd ddd dddd ddddd dddddd m mm mmm mmmm yy yyyy h hh n nn s ss z zzz am/pm a/p c t tt / : and quoted text.</summary>
    public static string FormatDateTime(string format, TDateTime dt, TFormatSettings fs)
    {
      if (string.IsNullOrEmpty(format)) format = "c";
      var x = dt.ToDateTime(); var sb = new StringBuilder(); bool lastH = false;
      int i = 0;
      int Run(char ch) { int n = 0; while (i + n < format.Length && char.ToLowerInvariant(format[i + n]) == ch) n++; return n; }
      while (i < format.Length)
      {
        char c = format[i], lc = char.ToLowerInvariant(c);
        if (c == '"' || c == '\'') { int j = format.IndexOf(c, i + 1); if (j < 0) j = format.Length; sb.Append(format, i + 1, j - i - 1); i = j + 1; continue; }
        if (format.Substring(i).StartsWith("am/pm", StringComparison.OrdinalIgnoreCase)) { sb.Append(x.Hour < 12 ? "am" : "pm"); i += 5; continue; }
        if (format.Substring(i).StartsWith("a/p", StringComparison.OrdinalIgnoreCase)) { sb.Append(x.Hour < 12 ? "a" : "p"); i += 3; continue; }
        if (format.Substring(i).StartsWith("ampm", StringComparison.OrdinalIgnoreCase)) { sb.Append(x.Hour < 12 ? fs.TimeAMString : fs.TimePMString); i += 4; continue; }
        int n;
        switch (lc)
        {
          case 'y': n = Run('y'); sb.Append(n <= 2 ? (x.Year % 100).ToString("00") : x.Year.ToString("0000")); i += n; break;
          case 'm':
            n = Run('m');
            if (lastH && n <= 2) sb.Append(n == 1 ? x.Minute.ToString() : x.Minute.ToString("00"));
            else sb.Append(n == 1 ? x.Month.ToString() : n == 2 ? x.Month.ToString("00") : n == 3 ? fs.ShortMonthNames[x.Month - 1] : fs.LongMonthNames[x.Month - 1]);
            i += n; lastH = false; break;
          case 'd':
            n = Run('d');
            sb.Append(n == 1 ? x.Day.ToString() : n == 2 ? x.Day.ToString("00") : n == 3 ? fs.ShortDayNames[(int)x.DayOfWeek] : n == 4 ? fs.LongDayNames[(int)x.DayOfWeek]
              : n == 5 ? FormatDateTime(fs.ShortDateFormat, dt, fs) : FormatDateTime(fs.LongDateFormat, dt, fs));
            i += n; break;
          case 'h': n = Run('h'); sb.Append(n == 1 ? x.Hour.ToString() : x.Hour.ToString("00")); i += n; lastH = true; continue;
          case 'n': n = Run('n'); sb.Append(n == 1 ? x.Minute.ToString() : x.Minute.ToString("00")); i += n; break;
          case 's': n = Run('s'); sb.Append(n == 1 ? x.Second.ToString() : x.Second.ToString("00")); i += n; break;
          case 'z': n = Run('z'); sb.Append(n == 1 ? x.Millisecond.ToString() : x.Millisecond.ToString("000")); i += n; break;
          case 't': n = Run('t'); sb.Append(FormatDateTime(n == 1 ? fs.ShortTimeFormat : fs.LongTimeFormat, dt, fs)); i += n; break;
          case 'c':
            sb.Append(FormatDateTime(fs.ShortDateFormat, dt, fs));
            if (x.TimeOfDay.Ticks != 0) sb.Append(' ').Append(FormatDateTime(fs.LongTimeFormat, dt, fs));
            i++; break;
          case '/': sb.Append(fs.DateSeparator); i++; break;
          case ':': sb.Append(fs.TimeSeparator); i++; break;
          default: sb.Append(c); i++; break;
        }
        if (lc != 'h' && lc != ' ' && lc != ':') lastH = lastH && false;
      }
      return sb.ToString();
    }
    /// <summary>Parses a date in the order of ShortDateFormat (d, m, y) with DateSeparator; a missing year is this year.</summary>
    public static bool TryStrToDate(string s, out TDateTime r, TFormatSettings fs)
    {
      r = default(TDateTime);
      var parts = (s ?? "").Trim().Split(new[] { fs.DateSeparator }, StringSplitOptions.None);
      if (parts.Length < 2 || parts.Length > 3) return false;
      var order = new string((fs.ShortDateFormat ?? "d/m/y").ToLowerInvariant().Where(ch => ch == 'd' || ch == 'm' || ch == 'y').Distinct().ToArray());
      if (order.Length != 3) order = "dmy";
      if (parts.Length == 2) order = order.Replace("y", "");
      int y = DateTime.Today.Year, m = 0, d = 0;
      for (int k = 0; k < parts.Length; k++)
      {
        if (!int.TryParse(parts[k].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out int v)) return false;
        if (order[k] == 'd') d = v; else if (order[k] == 'm') m = v;
        else
        {
          y = v;
          if (parts[k].Trim().Length <= 2)
          {
            int century = DateTime.Today.Year - fs.TwoDigitYearCenturyWindow;
            y += century / 100 * 100;
            if (fs.TwoDigitYearCenturyWindow > 0 && y < century) y += 100;
          }
        }
      }
      return TryEncodeDate(y, m, d, out r);
    }
    public static bool TryStrToDate(string s, out TDateTime r) => TryStrToDate(s, out r, FS);
    public static TDateTime StrToDate(string s, TFormatSettings fs) => TryStrToDate(s, out var r, fs) ? r : throw new EConvertError("'" + s + "' is not a valid date");
    public static TDateTime StrToDate(string s) => StrToDate(s, FS);
    public static TDateTime StrToDateDef(string s, TDateTime def) => TryStrToDate(s, out var r) ? r : def;
    public static bool TryStrToTime(string s, out TDateTime r)
    {
      r = default(TDateTime);
      var p = (s ?? "").Trim().Split(new[] { TimeSeparator }, StringSplitOptions.None);
      if (p.Length < 2 || p.Length > 3) return false;
      int[] v = new int[3];
      for (int k = 0; k < p.Length; k++) if (!int.TryParse(p[k], NumberStyles.None, CultureInfo.InvariantCulture, out v[k])) return false;
      if (v[0] > 23 || v[1] > 59 || v[2] > 59) return false;
      r = EncodeTime(v[0], v[1], v[2], 0); return true;
    }
    public static TDateTime StrToTime(string s) => TryStrToTime(s, out var r) ? r : throw new EConvertError("'" + s + "' is not a valid time");
    public static TDateTime StrToTime(string s, TFormatSettings fs) => StrToTime(string.IsNullOrEmpty(fs.TimeSeparator) ? s : s.Replace(fs.TimeSeparator, ":"));
    public static TDateTime StrToDateTime(string s)
    {
      s = (s ?? "").Trim(); int sp = s.IndexOf(' ');
      if (sp < 0) return StrToDate(s);
      return new TDateTime(StrToDate(s.Substring(0, sp)).Value + StrToTime(s.Substring(sp + 1)).Value);
    }

    // --- files and directories
    public static bool FileExists(string f) => !string.IsNullOrEmpty(f) && File.Exists(f);
    public static bool DirectoryExists(string d) => !string.IsNullOrEmpty(d) && Directory.Exists(d);
    // As on Windows, a file that another handle holds open without sharing is not deleted
    public static bool DeleteFile(string f) { try { if (!File.Exists(f)) return false; new FileStream(f, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose(); File.Delete(f); return true; } catch (Exception) { return false; } }
    public static bool RenameFile(string a, string b) { try { if (File.Exists(b) || Directory.Exists(b)) return false; if (Directory.Exists(a)) Directory.Move(a, b); else File.Move(a, b); return true; } catch (Exception) { return false; } }
    public static bool CreateDir(string d) { try { if (Directory.Exists(d)) return false; Directory.CreateDirectory(d); return true; } catch (Exception) { return false; } }
    public static bool RemoveDir(string d) { try { Directory.Delete(d); return true; } catch (Exception) { return false; } }
    public static bool RemoveDir(string d, bool Recursive) { try { Directory.Delete(d, Recursive); return true; } catch (Exception) { return false; } }
    public static bool ForceDirectories(string d)
    {
      if (string.IsNullOrEmpty(d)) throw new EInOutError("Cannot create directory");
      try { Directory.CreateDirectory(d); return true; } catch (Exception) { return false; }
    }
    public static string GetCurrentDir() => Directory.GetCurrentDirectory();
    public static bool SetCurrentDir(string d) { try { Directory.SetCurrentDirectory(d); return true; } catch (Exception) { return false; } }
    static bool IsDelim(char c) => c == '\\' || c == '/';
    static int LastPathDelim(string f, bool withDrive) { for (int i = (f ?? "").Length - 1; i >= 0; i--) if (IsDelim(f[i]) || withDrive && f[i] == ':') return i; return -1; }
    public static string ExtractFilePath(string f) => (f ?? "").Substring(0, LastPathDelim(f, true) + 1);
    public static string ExtractFileDir(string f)
    {
      int i = LastPathDelim(f, true);
      if (i > 0 && IsDelim(f[i]) && f[i - 1] != ':' && !IsDelim(f[i - 1])) i--;
      return (f ?? "").Substring(0, i + 1);
    }
    public static string ExtractFileName(string f) => (f ?? "").Substring(LastPathDelim(f, true) + 1);
    public static string ExtractFileExt(string f)
    {
      f = f ?? ""; int i = f.LastIndexOf('.');
      return i > LastPathDelim(f, true) ? f.Substring(i) : "";
    }
    public static string ExtractFileDrive(string f) => f != null && f.Length >= 2 && f[1] == ':' ? f.Substring(0, 2) : "";
    public static string ChangeFileExt(string f, string ext)
    {
      f = f ?? ""; int i = f.LastIndexOf('.');
      return (i > LastPathDelim(f, true) ? f.Substring(0, i) : f) + ext;
    }
    public static string ExpandFileName(string f) => string.IsNullOrEmpty(f) ? "" : Path.GetFullPath(f);
    public static string ExtractShortPathName(string f) => f;
    public static string ExtractRelativePath(string baseName, string dest)
    {
      string bp = ExtractFilePath(baseName), dp = ExtractFilePath(dest);
      if (!string.Equals(ExtractFileDrive(bp), ExtractFileDrive(dp), StringComparison.OrdinalIgnoreCase)) return dest;
      var b = bp.Split('\\', '/').Where(x => x != "").ToList(); var d = dp.Split('\\', '/').Where(x => x != "").ToList();
      int k = 0; while (k < b.Count && k < d.Count && string.Equals(b[k], d[k], StringComparison.OrdinalIgnoreCase)) k++;
      return string.Concat(Enumerable.Repeat("..\\", b.Count - k)) + string.Concat(d.Skip(k).Select(x => x + "\\")) + ExtractFileName(dest);
    }
    public static string IncludeTrailingPathDelimiter(string s) => string.IsNullOrEmpty(s) || !IsDelim(s[s.Length - 1]) ? (s ?? "") + PathDelim : s;
    public static string IncludeTrailingBackslash(string s) => IncludeTrailingPathDelimiter(s);
    public static string ExcludeTrailingPathDelimiter(string s) => !string.IsNullOrEmpty(s) && IsDelim(s[s.Length - 1]) ? s.Substring(0, s.Length - 1) : s ?? "";
    public static string ExcludeTrailingBackslash(string s) => ExcludeTrailingPathDelimiter(s);
    public static int FileGetAttr(string f)
    {
      try { var a = File.GetAttributes(f); return ((int)a & 0x3F) == 0 && (a & FileAttributes.Normal) != 0 ? 0x80 : (int)a & 0xFF; } catch (Exception) { return -1; }
    }
    public static int FileSetAttr(string f, int attr)
    {
      try { File.SetAttributes(f, attr == 0 ? FileAttributes.Normal : (FileAttributes)attr); return 0; } catch (Exception) { return 2; }
    }
    public static bool FileIsReadOnly(string f) => (FileGetAttr(f) & faReadOnly) != 0;
    /// <summary>DOS file date: date in the high word, time in the low word (2-second steps).</summary>
    public static int DateTimeToFileDate(TDateTime dt)
    {
      var x = dt.ToDateTime();
      if (x.Year < 1980 || x.Year > 2107) return 0;
      return ((x.Year - 1980) << 25) | (x.Month << 21) | (x.Day << 16) | (x.Hour << 11) | (x.Minute << 5) | (x.Second >> 1);
    }
    public static TDateTime FileDateToDateTime(int fd)
    {
      int d = (int)((uint)fd >> 16), t = fd & 0xFFFF;
      return new TDateTime(EncodeDate((d >> 9) + 1980, (d >> 5) & 15, d & 31).Value + EncodeTime(t >> 11, (t >> 5) & 63, (t & 31) * 2, 0).Value);
    }
    public static int FileAge(string f) => File.Exists(f) ? DateTimeToFileDate(File.GetLastWriteTime(f)) : -1;
    public static bool FileAge(string f, out TDateTime dt)
    {
      dt = default(TDateTime);
      if (!File.Exists(f)) return false;
      dt = File.GetLastWriteTime(f); return true;
    }
    public static int FileSetDate(string f, int age) { try { File.SetLastWriteTime(f, FileDateToDateTime(age)); return 0; } catch (Exception) { return 2; } }
    public static int FileCreate(string f) { try { File.Create(f).Dispose(); return 1; } catch (Exception) { return -1; } }
    public static void FileClose(int handle) { }
    /// <summary>FindFirst: 0 when an entry matches the mask (wildcards * ?) and the attributes, else an error code.</summary>
    public static int FindFirst(string path, int attr, ref TSearchRec f)
    {
      f = new TSearchRec { Mask = attr, ExcludeAttr = ~attr & (faHidden | faSysFile | faVolumeID | faDirectory) };
      string dir = ExtractFilePath(path), mask = ExtractFileName(path);
      string full = dir == "" ? "." : dir;
      if (!Directory.Exists(full)) return 3;
      try { f.Entries = Directory.GetFileSystemEntries(full, mask == "" ? "*" : mask); }
      catch (Exception) { return 3; }
      Array.Sort(f.Entries, StringComparer.OrdinalIgnoreCase);
      f.Index = -1;
      return FindNext(ref f);
    }
    public static int FindNext(ref TSearchRec f)
    {
      if (f.Entries == null) return 18;
      while (++f.Index < f.Entries.Length)
      {
        string e = f.Entries[f.Index];
        bool isDir = Directory.Exists(e);
        int a = isDir ? faDirectory : FileGetAttr(e) & ~faDirectory;
        if (a == 0x80) a = 0;
        if ((a & f.ExcludeAttr) != 0) continue;
        f.Name = Path.GetFileName(e); f.Attr = a;
        f.Size = isDir ? 0 : new FileInfo(e).Length;
        f.Time = DateTimeToFileDate(isDir ? Directory.GetLastWriteTime(e) : File.GetLastWriteTime(e));
        return 0;
      }
      return 18;
    }
    public static void FindClose(ref TSearchRec f) { f.Entries = null; }
    public static string GetEnvironmentVariable(string name) => Environment.GetEnvironmentVariable(name) ?? "";
    public static string SysErrorMessage(int code) => new System.ComponentModel.Win32Exception(code).Message;
    public static void RaiseLastOSError() { int e = System.Runtime.InteropServices.Marshal.GetLastWin32Error(); throw new EOSError("System Error.  Code: " + e + ".\r\n" + SysErrorMessage(e)) { ErrorCode = e }; }
    public static bool CheckWin32Version(int major, int minor = 0) => Win32MajorVersion > major || Win32MajorVersion == major && Win32MinorVersion >= minor;
    public static void Sleep(int ms) => System.Threading.Thread.Sleep(ms);
    public static void Beep() { }
    public static void Abort() => throw new EAbort();
    public static void __NamespaceInitializer__() { }

    // --- objects, interfaces, GUIDs
    public static void FreeAndNil<T>(ref T obj) where T : class { var o = obj; obj = null; (o as IDisposable)?.Dispose(); }
    public static bool Supports<T>(object instance, RuntimeTypeHandle iid, out T intf)
    {
      if (instance is T t && Type.GetTypeFromHandle(iid).IsInstanceOfType(instance)) { intf = t; return true; }
      intf = default(T); return false;
    }
    public static bool Supports(object instance, RuntimeTypeHandle iid) => instance != null && Type.GetTypeFromHandle(iid).IsInstanceOfType(instance);
    public static bool Supports(object instance, Type iid) => instance != null && iid.IsInstanceOfType(instance);
    public static int CreateGUID(out Guid g) { g = Guid.NewGuid(); return 0; }
    public static string GUIDToString(Guid g) => g.ToString("B").ToUpperInvariant();
    public static Guid StringToGUID(string s) => Guid.TryParseExact((s ?? "").Trim(), "B", out var g) ? g : throw new EConvertError("'" + s + "' is not a valid GUID value");
  }
}
namespace Borland.Vcl.Units
{
  /// <summary>The RTLConsts unit's resource strings that callers name.</summary>
  public static class RTLConsts { public const string SNoConstructorFound = "No constructor found for %s"; }
}
