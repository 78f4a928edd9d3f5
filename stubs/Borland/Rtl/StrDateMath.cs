// Stand-in for the Delphi for .NET runtime's StrUtils, DateUtils and Math units (Borland.Vcl.Units.StrUtils,
// DateUtils, Math) and SysUtils' locale-option overloads. Delphi string indexes are 1-based.
using System;
using System.Linq;
using Borland.Delphi;

namespace Borland.Vcl
{
  /// <summary>Math.TRoundToRange (-37..37): the digit RoundTo rounds to.</summary>
  public enum TRoundToRange : sbyte { }
  public enum TLocaleOptions { loInvariantLocale, loUserLocale }
  public enum TLocaleOption { loInvariantLocale, loUserLocale }
  public enum TValueRelationship { LessThanValue = -1, EqualsValue = 0, GreaterThanValue = 1 }
}

namespace Borland.Vcl.Units
{
  public static partial class SysUtils
  {
    public static string UpperCase(string s, TLocaleOptions o) => o == TLocaleOptions.loUserLocale ? AnsiUpperCase(s) : UpperCase(s);
    public static string LowerCase(string s, TLocaleOptions o) => o == TLocaleOptions.loUserLocale ? AnsiLowerCase(s) : LowerCase(s);
    public static int CompareStr(string a, string b, TLocaleOptions o) => o == TLocaleOptions.loUserLocale ? AnsiCompareStr(a, b) : CompareStr(a, b);
    public static int CompareText(string a, string b, TLocaleOptions o) => o == TLocaleOptions.loUserLocale ? AnsiCompareText(a, b) : CompareText(a, b);
    public static bool SameText(string a, string b, TLocaleOptions o) => CompareText(a, b, o) == 0;
  }

  public static class StrUtils
  {
    static string N(string s) => s ?? "";
    public static void __NamespaceInitializer__() { }
    public static string IfThen(bool b, string t, string f = "") => b ? t : f;
    public static string LeftStr(string s, int n) => N(s).Substring(0, Math.Max(0, Math.Min(n, N(s).Length)));
    public static string RightStr(string s, int n) { s = N(s); n = Math.Max(0, Math.Min(n, s.Length)); return s.Substring(s.Length - n); }
    public static string MidStr(string s, int start, int count) => Borland.Delphi.Units.System.Copy(s, start, count);
    public static string AnsiLeftStr(string s, int n) => LeftStr(s, n);
    public static string AnsiRightStr(string s, int n) => RightStr(s, n);
    public static string AnsiMidStr(string s, int start, int count) => MidStr(s, start, count);
    public static int PosEx(string sub, string s, int offset = 1)
    {
      if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(s) || offset < 1 || offset > s.Length) return 0;
      return s.IndexOf(sub, offset - 1, StringComparison.Ordinal) + 1;
    }
    public static string DupeString(string s, int n) => n <= 0 ? "" : string.Concat(Enumerable.Repeat(N(s), n));
    public static string ReverseString(string s) => new string(N(s).Reverse().ToArray());
    public static string StuffString(string s, int start, int length, string sub)
    {
      s = N(s); int i = Math.Max(0, Math.Min(start - 1, s.Length)); int l = Math.Max(0, Math.Min(length, s.Length - i));
      return s.Remove(i, l).Insert(i, N(sub));
    }
    public static string ReplaceStr(string s, string old, string nw) => SysUtils.StringReplace(s, old, nw, TReplaceFlags.rfReplaceAll);
    public static string ReplaceText(string s, string old, string nw) => SysUtils.StringReplace(s, old, nw, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
    public static string AnsiReplaceStr(string s, string old, string nw) => ReplaceStr(s, old, nw);
    public static string AnsiReplaceText(string s, string old, string nw) => ReplaceText(s, old, nw);
    public static bool ContainsStr(string s, string sub) => N(s).IndexOf(N(sub), StringComparison.Ordinal) >= 0;
    public static bool ContainsText(string s, string sub) => N(s).IndexOf(N(sub), StringComparison.CurrentCultureIgnoreCase) >= 0;
    public static bool AnsiContainsStr(string s, string sub) => ContainsStr(s, sub);
    public static bool AnsiContainsText(string s, string sub) => ContainsText(s, sub);
    public static bool StartsStr(string sub, string s) => N(s).StartsWith(N(sub), StringComparison.Ordinal);
    public static bool StartsText(string sub, string s) => N(s).StartsWith(N(sub), StringComparison.CurrentCultureIgnoreCase);
    public static bool EndsStr(string sub, string s) => N(s).EndsWith(N(sub), StringComparison.Ordinal);
    public static bool EndsText(string sub, string s) => N(s).EndsWith(N(sub), StringComparison.CurrentCultureIgnoreCase);
    public static bool AnsiStartsStr(string sub, string s) => StartsStr(sub, s);
    public static bool AnsiStartsText(string sub, string s) => StartsText(sub, s);
    public static bool AnsiEndsStr(string sub, string s) => EndsStr(sub, s);
    public static bool AnsiEndsText(string sub, string s) => EndsText(sub, s);
    public static int IndexStr(string s, string[] values) => Array.FindIndex(values, v => string.Equals(v, s, StringComparison.Ordinal));
    public static int IndexText(string s, string[] values) => Array.FindIndex(values, v => string.Equals(v, s, StringComparison.CurrentCultureIgnoreCase));
    public static int AnsiIndexStr(string s, string[] values) => IndexStr(s, values);
    public static int AnsiIndexText(string s, string[] values) => IndexText(s, values);
    public static bool MatchStr(string s, string[] values) => IndexStr(s, values) >= 0;
    public static bool MatchText(string s, string[] values) => IndexText(s, values) >= 0;
    public static bool AnsiMatchText(string s, string[] values) => IndexText(s, values) >= 0;
  }

  public static class DateUtils
  {
    static DateTime D(TDateTime d) => d.ToDateTime();
    public static TDateTime Today() => DateTime.Today;
    public static TDateTime Yesterday() => DateTime.Today.AddDays(-1);
    public static TDateTime Tomorrow() => DateTime.Today.AddDays(1);
    public static int YearOf(TDateTime d) => D(d).Year;
    public static int MonthOf(TDateTime d) => D(d).Month;
    public static int DayOf(TDateTime d) => D(d).Day;
    public static int DayOfTheMonth(TDateTime d) => D(d).Day;
    public static int DayOfTheYear(TDateTime d) => D(d).DayOfYear;
    /// <summary>ISO day of the week: Monday 1 .. Sunday 7.</summary>
    public static int DayOfTheWeek(TDateTime d) => ((int)D(d).DayOfWeek + 6) % 7 + 1;
    public static int DaysInMonth(TDateTime d) => DateTime.DaysInMonth(D(d).Year, D(d).Month);
    public static int DaysInAMonth(int y, int m) => DateTime.DaysInMonth(y, m);
    public static TDateTime DateOf(TDateTime d) => new TDateTime(global::System.Math.Truncate(d.Value));
    public static TDateTime TimeOf(TDateTime d) => new TDateTime(global::System.Math.Abs(d.Value - global::System.Math.Truncate(d.Value)));
    public static TDateTime IncDay(TDateTime d, int n = 1) => new TDateTime(d.Value + n);
    public static TDateTime IncWeek(TDateTime d, int n = 1) => new TDateTime(d.Value + 7 * n);
    public static TDateTime IncYear(TDateTime d, int n = 1) => SysUtils.IncMonth(d, 12 * n);
    public static TDateTime IncHour(TDateTime d, long n = 1) => new TDateTime(d.Value + n / 24.0);
    public static TDateTime IncMinute(TDateTime d, long n = 1) => new TDateTime(d.Value + n / 1440.0);
    public static TDateTime IncSecond(TDateTime d, long n = 1) => new TDateTime(d.Value + n / 86400.0);
    public static TDateTime StartOfTheMonth(TDateTime d) => new TDateTime(D(d).Year, D(d).Month, 1);
    public static TDateTime EndOfTheMonth(TDateTime d) => new TDateTime(D(d).Year, D(d).Month, DaysInMonth(d)).Value + 86399999 / 86400000.0;
    public static TDateTime StartOfTheYear(TDateTime d) => new TDateTime(D(d).Year, 1, 1);
    public static TDateTime EndOfTheYear(TDateTime d) => new TDateTime(D(d).Year, 12, 31).Value + 86399999 / 86400000.0;
    public static TDateTime EncodeDateTime(int y, int m, int d, int h, int n, int s, int ms) => SysUtils.EncodeDate(y, m, d).Value + SysUtils.EncodeTime(h, n, s, ms).Value;
    public static bool IsValidDate(int y, int m, int d) => SysUtils.TryEncodeDate(y, m, d, out _);
    /// <summary>Compares the days only (time of day ignored).</summary>
    public static TValueRelationship CompareDate(TDateTime a, TDateTime b) => (TValueRelationship)global::System.Math.Sign(global::System.Math.Truncate(a.Value).CompareTo(global::System.Math.Truncate(b.Value)));
    public static TValueRelationship CompareDateTime(TDateTime a, TDateTime b) => (TValueRelationship)global::System.Math.Sign(a.Value.CompareTo(b.Value));
    public static bool SameDate(TDateTime a, TDateTime b) => global::System.Math.Truncate(a.Value) == global::System.Math.Truncate(b.Value);
    public static bool SameDateTime(TDateTime a, TDateTime b) => global::System.Math.Abs(a.Value - b.Value) < 1.0 / 86400000;
    public static long DaysBetween(TDateTime a, TDateTime b) => (long)global::System.Math.Truncate(global::System.Math.Abs(a.Value - b.Value) + 1e-9);
    public static long MinutesBetween(TDateTime a, TDateTime b) => (long)global::System.Math.Truncate(global::System.Math.Abs(a.Value - b.Value) * 1440 + 1e-9);
    public static long SecondsBetween(TDateTime a, TDateTime b) => (long)global::System.Math.Truncate(global::System.Math.Abs(a.Value - b.Value) * 86400 + 1e-9);
    public static int MonthsBetween(TDateTime a, TDateTime b) => (int)global::System.Math.Truncate(global::System.Math.Abs(a.Value - b.Value) / 30.4375 + 1e-9);
    public static int YearsBetween(TDateTime a, TDateTime b) => (int)global::System.Math.Truncate(global::System.Math.Abs(a.Value - b.Value) / 365.25 + 1e-9);
  }

  public static class Math
  {
    public static void __NamespaceInitializer__() { }
    public static int Max(int a, int b) => a > b ? a : b;
    public static long Max(long a, long b) => a > b ? a : b;
    public static double Max(double a, double b) => a > b ? a : b;
    public static int Min(int a, int b) => a < b ? a : b;
    public static long Min(long a, long b) => a < b ? a : b;
    public static double Min(double a, double b) => a < b ? a : b;
    public static int IfThen(bool b, int t, int f = 0) => b ? t : f;
    public static long IfThen(bool b, long t, long f = 0) => b ? t : f;
    public static double IfThen(bool b, double t, double f = 0) => b ? t : f;
    public static int MaxIntValue(int[] a) => a.Max();
    public static int MinIntValue(int[] a) => a.Min();
    public static double MaxValue(double[] a) => a.Max();
    public static double MinValue(double[] a) => a.Min();
    public static bool InRange(int v, int lo, int hi) => v >= lo && v <= hi;
    public static bool InRange(long v, long lo, long hi) => v >= lo && v <= hi;
    public static bool InRange(double v, double lo, double hi) => v >= lo && v <= hi;
    public static int EnsureRange(int v, int lo, int hi) => v < lo ? lo : v > hi ? hi : v;
    public static long EnsureRange(long v, long lo, long hi) => v < lo ? lo : v > hi ? hi : v;
    public static double EnsureRange(double v, double lo, double hi) => v < lo ? lo : v > hi ? hi : v;
    public static int Floor(double v) => (int)System.Math.Floor(v);
    public static int Ceil(double v) => (int)System.Math.Ceiling(v);
    public static double Power(double b, double e) => System.Math.Pow(b, e);
    public static double IntPower(double b, int e) => System.Math.Pow(b, e);
    public static double Log10(double v) => System.Math.Log10(v);
    public static double Log2(double v) => System.Math.Log(v, 2);
    public static double RadToDeg(double r) => r * 180 / System.Math.PI;
    public static double DegToRad(double d) => d * System.Math.PI / 180;
    public static int RandomRange(int from, int to) => from + Borland.Delphi.Units.System.Random(to - from);
    public static int Sign(double v) => System.Math.Sign(v);
    /// <summary>System.Math's Round and Abs, as the code reaches them where the Math unit's name hides System.Math.</summary>
    public static double Round(double v) => System.Math.Round(v);
    public static long Abs(long v) => System.Math.Abs(v);
    public static double Abs(double v) => System.Math.Abs(v);
    public static double Sum(double[] a) => a.Sum();
    public static bool IsZero(double v, double eps = 1e-12) => System.Math.Abs(v) <= eps;
    public static bool SameValue(double a, double b, double eps = 0) => System.Math.Abs(a - b) <= (eps == 0 ? System.Math.Max(System.Math.Min(System.Math.Abs(a), System.Math.Abs(b)) * 1e-12, 1e-12) : eps);
    /// <summary>Rounds to 10^digit with banker's rounding (RoundTo(1234.5678, -2) = 1234.57).</summary>
    public static double RoundTo(double v, Borland.Vcl.TRoundToRange digit) => RoundTo(v, (int)digit);
    public static double RoundTo(double v, int digit)
    {
      double f = System.Math.Pow(10, digit);
      return System.Math.Round(v / f, MidpointRounding.ToEven) * f;
    }
    /// <summary>Rounds half away from zero to 10^digit.</summary>
    public static double SimpleRoundTo(double v, int digit = -2)
    {
      double f = System.Math.Pow(10, digit);
      return System.Math.Round(v / f, MidpointRounding.AwayFromZero) * f;
    }
  }
}
