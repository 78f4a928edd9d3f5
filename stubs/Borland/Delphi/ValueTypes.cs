// Stand-in for the Delphi for .NET runtime (Borland.Delphi): Delphi's value types TDateTime (Delphi day
// numbers: days since 1899-12-30, time as the fraction), Currency (4 fixed decimals), AnsiString /
// ShortString (byte strings in Data), LongBool / WordBool (Win32 booleans).
using System;
using System.Globalization;

namespace Borland.Delphi
{
  [Serializable]
  public struct TDateTime : IComparable, IConvertible, IFormattable
  {
    public static readonly DateTime Epoch = new DateTime(1899, 12, 30);
    public double Value;
    public TDateTime(double value) { Value = value; }
    public TDateTime(int y, int m, int d) { Value = (new DateTime(y, m, d) - Epoch).TotalDays; }
    public static implicit operator TDateTime(double d) => new TDateTime(d);
    public static implicit operator double(TDateTime d) => d.Value;
    public static implicit operator TDateTime(DateTime d) => new TDateTime(FromDateTime(d));
    public static implicit operator DateTime(TDateTime d) => ToDateTime(d.Value);
    /// <summary>The string form Delphi gives a TDateTime (DateTimeToStr: date only when there is no time).</summary>
    public static explicit operator string(TDateTime d) => d.ToString();
    public static double FromDateTime(DateTime d)
    {
      double days = (d.Date - Epoch).TotalDays, t = d.TimeOfDay.TotalDays;
      return days >= 0 ? days + t : days - t;
    }
    public static DateTime ToDateTime(double v)
    {
      double day = global::System.Math.Truncate(v), frac = global::System.Math.Abs(v - day);
      return Epoch.AddDays(day).AddMilliseconds(global::System.Math.Round(frac * 86400000.0));
    }
    public DateTime ToDateTime() => ToDateTime(Value);
    public double ToOADate() => Value; // the OLE Automation date counts from the same day
    public int Year() => ToDateTime(Value).Year;
    public static TDateTime operator +(TDateTime a, TDateTime b) => new TDateTime(a.Value + b.Value);
    public static TDateTime operator -(TDateTime a, TDateTime b) => new TDateTime(a.Value - b.Value);
    public static TDateTime operator -(TDateTime a) => new TDateTime(-a.Value);
    public static TDateTime operator ++(TDateTime a) => new TDateTime(a.Value + 1);
    public static TDateTime operator --(TDateTime a) => new TDateTime(a.Value - 1);
    public static bool operator ==(TDateTime a, TDateTime b) => a.Value == b.Value;
    public static bool operator !=(TDateTime a, TDateTime b) => a.Value != b.Value;
    public static bool operator <(TDateTime a, TDateTime b) => a.Value < b.Value;
    public static bool operator >(TDateTime a, TDateTime b) => a.Value > b.Value;
    public static bool operator <=(TDateTime a, TDateTime b) => a.Value <= b.Value;
    public static bool operator >=(TDateTime a, TDateTime b) => a.Value >= b.Value;
    public static bool operator <(TDateTime a, DateTime b) => a < (TDateTime)b;
    public static bool operator >(TDateTime a, DateTime b) => a > (TDateTime)b;
    public static int op_Trunc(TDateTime a) => (int)global::System.Math.Truncate(a.Value);
    public override bool Equals(object o) => o is TDateTime d && d.Value == Value;
    public override int GetHashCode() => Value.GetHashCode();
    public int CompareTo(object o) => Value.CompareTo(o is TDateTime d ? d.Value : Convert.ToDouble(o));
    public override string ToString() => Borland.Vcl.Units.SysUtils.DateTimeToStr(this);
    public string ToString(string format, IFormatProvider p) => ToDateTime(Value).ToString(format, p);
    public void DecodeDate(out ushort y, out ushort m, out ushort d) { var x = ToDateTime(Value); y = (ushort)x.Year; m = (ushort)x.Month; d = (ushort)x.Day; }
    TypeCode IConvertible.GetTypeCode() => TypeCode.Double;
    bool IConvertible.ToBoolean(IFormatProvider p) => Value != 0;
    byte IConvertible.ToByte(IFormatProvider p) => (byte)Value;
    char IConvertible.ToChar(IFormatProvider p) => throw new InvalidCastException();
    DateTime IConvertible.ToDateTime(IFormatProvider p) => ToDateTime(Value);
    decimal IConvertible.ToDecimal(IFormatProvider p) => (decimal)Value;
    double IConvertible.ToDouble(IFormatProvider p) => Value;
    short IConvertible.ToInt16(IFormatProvider p) => (short)Value;
    int IConvertible.ToInt32(IFormatProvider p) => (int)Value;
    long IConvertible.ToInt64(IFormatProvider p) => (long)Value;
    sbyte IConvertible.ToSByte(IFormatProvider p) => (sbyte)Value;
    float IConvertible.ToSingle(IFormatProvider p) => (float)Value;
    string IConvertible.ToString(IFormatProvider p) => ToString();
    object IConvertible.ToType(Type t, IFormatProvider p) => t == typeof(DateTime) ? ToDateTime(Value) : Convert.ChangeType(Value, t, p);
    ushort IConvertible.ToUInt16(IFormatProvider p) => (ushort)Value;
    uint IConvertible.ToUInt32(IFormatProvider p) => (uint)Value;
    ulong IConvertible.ToUInt64(IFormatProvider p) => (ulong)Value;
  }

  /// <summary>Delphi Currency: a fixed-point amount with four decimals.</summary>
  [Serializable]
  public struct Currency : IComparable, IConvertible, IFormattable
  {
    public decimal Value;
    public Currency(decimal v) { Value = global::System.Math.Round(v, 4, MidpointRounding.ToEven); }
    public static implicit operator Currency(decimal v) => new Currency(v);
    public static implicit operator Currency(double v) => new Currency((decimal)v);
    public static implicit operator Currency(long v) => new Currency(v);
    public static implicit operator double(Currency c) => (double)c.Value;
    public static implicit operator decimal(Currency c) => c.Value;
    public static explicit operator long(Currency c) => (long)c.Value;
    public static explicit operator int(Currency c) => (int)c.Value;
    public static Currency operator +(Currency a, Currency b) => new Currency(a.Value + b.Value);
    public static Currency operator -(Currency a, Currency b) => new Currency(a.Value - b.Value);
    public static Currency operator -(Currency a) => new Currency(-a.Value);
    public static Currency operator +(Currency a) => a;
    public static Currency operator *(Currency a, Currency b) => new Currency(a.Value * b.Value);
    public static Currency operator /(Currency a, Currency b) => new Currency(a.Value / b.Value);
    public static bool operator ==(Currency a, Currency b) => a.Value == b.Value;
    public static bool operator !=(Currency a, Currency b) => a.Value != b.Value;
    public static bool operator <(Currency a, Currency b) => a.Value < b.Value;
    public static bool operator >(Currency a, Currency b) => a.Value > b.Value;
    public static bool operator <=(Currency a, Currency b) => a.Value <= b.Value;
    public static bool operator >=(Currency a, Currency b) => a.Value >= b.Value;
    /// <summary>Delphi Round on a Currency: banker's rounding to a whole number.</summary>
    public static long op_Round(Currency c) => (long)global::System.Math.Round(c.Value, MidpointRounding.ToEven);
    public override bool Equals(object o) => o is Currency c && c.Value == Value;
    public override int GetHashCode() => Value.GetHashCode();
    public int CompareTo(object o) => Value.CompareTo(o is Currency c ? c.Value : Convert.ToDecimal(o));
    public override string ToString() => Value.ToString(CultureInfo.CurrentCulture);
    public string ToString(string format, IFormatProvider p) => Value.ToString(format, p);
    TypeCode IConvertible.GetTypeCode() => TypeCode.Decimal;
    bool IConvertible.ToBoolean(IFormatProvider p) => Value != 0;
    byte IConvertible.ToByte(IFormatProvider p) => (byte)Value;
    char IConvertible.ToChar(IFormatProvider p) => throw new InvalidCastException();
    DateTime IConvertible.ToDateTime(IFormatProvider p) => throw new InvalidCastException();
    decimal IConvertible.ToDecimal(IFormatProvider p) => Value;
    public double ToDouble(IFormatProvider p) => (double)Value;
    public double ToDouble() => (double)Value;
    short IConvertible.ToInt16(IFormatProvider p) => (short)Value;
    int IConvertible.ToInt32(IFormatProvider p) => (int)Value;
    long IConvertible.ToInt64(IFormatProvider p) => (long)Value;
    sbyte IConvertible.ToSByte(IFormatProvider p) => (sbyte)Value;
    float IConvertible.ToSingle(IFormatProvider p) => (float)Value;
    string IConvertible.ToString(IFormatProvider p) => Value.ToString(p);
    object IConvertible.ToType(Type t, IFormatProvider p) => Convert.ChangeType(Value, t, p);
    ushort IConvertible.ToUInt16(IFormatProvider p) => (ushort)Value;
    uint IConvertible.ToUInt32(IFormatProvider p) => (uint)Value;
    ulong IConvertible.ToUInt64(IFormatProvider p) => (ulong)Value;
  }

  /// <summary>A one-byte (ANSI) character.</summary>
  /// <summary>Delphi AnsiString: single-byte text (the system code page) kept as bytes.</summary>
  [Serializable]
  public struct AnsiString
  {
    public byte[] Data;
    public static implicit operator AnsiString(string s) => new AnsiString { Data = Units.System.__nb13b4484d67b9c3774c37499(s) };
    public static implicit operator string(AnsiString a) => Units.System.__n433a4fb8f6cf7cb9320e9275(a.Data);
    public override string ToString() => this;
  }

  /// <summary>Delphi ShortString: up to 255 single-byte characters.</summary>
  [Serializable]
  public struct ShortString
  {
    public byte[] Data;
    public static implicit operator ShortString(string s) => new ShortString { Data = Units.System.__nb13b4484d67b9c3774c37499(s) };
    public static implicit operator string(ShortString a) => Units.System.__n433a4fb8f6cf7cb9320e9275(a.Data);
    public override string ToString() => this;
  }
  /// <summary>The runtime's short-string helpers for code that keeps a ShortString as Delphi lays it out:
  /// a byte array whose byte 0 is the length and bytes 1..length the characters.</summary>
  public static class StdStrHelper
  {
    public static AnsiString GetAnsiString(byte[] S)
    {
      int n = S == null || S.Length == 0 ? 0 : global::System.Math.Min(S[0], S.Length - 1);
      var b = new byte[n]; if (n > 0) Array.Copy(S, 1, b, 0, n);
      return new AnsiString { Data = b };
    }
    public static AnsiString GetAnsiString(string S) => S;
    public static string GetString(byte[] S) => Units.System.__n433a4fb8f6cf7cb9320e9275(S);
    public static int AnsiCompare(string S1, string S2) => string.CompareOrdinal(S1 ?? "", S2 ?? "");
    /// <summary>Stores the characters into Dest (at most 255, or what Dest holds), the length in byte 0.</summary>
    public static void GetShortString(ref byte[] Dest, byte[] S)
    {
      if (Dest == null || Dest.Length == 0) Dest = new byte[256];
      int n = global::System.Math.Min(S == null ? 0 : S.Length, global::System.Math.Min(255, Dest.Length - 1));
      Dest[0] = (byte)n; if (n > 0) Array.Copy(S, 0, Dest, 1, n);
    }
    public static void GetShortString(ref byte[] Dest, AnsiString S) => GetShortString(ref Dest, S.Data);
    public static void GetShortString(ref byte[] Dest, string S) => GetShortString(ref Dest, Units.System.__nb13b4484d67b9c3774c37499(S));
  }
  public sealed class TShortStringAttribute : DelphiMarkAttribute { public TShortStringAttribute(int size) : base(size) { } }

  /// <summary>Win32 BOOL (4 bytes, any non-zero is true).</summary>
  [Serializable]
  public struct LongBool
  {
    public int Value;
    public const int False = 0;
    public static implicit operator LongBool(bool b) => new LongBool { Value = b ? -1 : 0 };
    public static implicit operator bool(LongBool b) => b.Value != 0;
    public static implicit operator LongBool(int v) => new LongBool { Value = v };
    public static bool operator ==(LongBool a, int b) => a.Value == b;
    public static bool operator !=(LongBool a, int b) => a.Value != b;
    public override bool Equals(object o) => o is LongBool l && l.Value == Value;
    public override int GetHashCode() => Value;
    public static explicit operator int(LongBool b) => b.Value;
    public override string ToString() => ((bool)this).ToString();
  }
  /// <summary>Delphi WordBool (2 bytes, any non-zero is true).</summary>
  [Serializable]
  public struct WordBool
  {
    public short Value;
    public static implicit operator WordBool(bool b) => new WordBool { Value = (short)(b ? -1 : 0) };
    public static implicit operator bool(WordBool b) => b.Value != 0;
    public static explicit operator WordBool(int v) => new WordBool { Value = (short)v };
    public static explicit operator short(WordBool b) => b.Value;
    public static bool operator ==(WordBool a, WordBool b) => (a.Value != 0) == (b.Value != 0);
    public static bool operator !=(WordBool a, WordBool b) => !(a == b);
    public static bool operator ==(WordBool a, int b) => a.Value == b;
    public static bool operator !=(WordBool a, int b) => a.Value != b;
    public override bool Equals(object o) => o is WordBool w && w == this;
    public override int GetHashCode() => Value;
    public override string ToString() => ((bool)this).ToString();
  }

  /// <summary>Delphi's AnsiChar: one byte character (page numbers, codes in packed records).</summary>
  [Serializable]
  public struct AnsiChar : IEquatable<AnsiChar>
  {
    public byte Value;
    public static implicit operator AnsiChar(char c) => new AnsiChar { Value = (byte)c };
    public static implicit operator char(AnsiChar c) => (char)c.Value;
    public static explicit operator AnsiChar(byte b) => new AnsiChar { Value = b };
    public static explicit operator AnsiChar(int c) => new AnsiChar { Value = (byte)c };
    public static explicit operator byte(AnsiChar c) => c.Value;
    public static bool operator ==(AnsiChar a, AnsiChar b) => a.Value == b.Value;
    public static bool operator !=(AnsiChar a, AnsiChar b) => a.Value != b.Value;
    public bool Equals(AnsiChar o) => o.Value == Value;
    public override bool Equals(object o) => o is AnsiChar a && a.Value == Value;
    public override int GetHashCode() => Value;
    public override string ToString() => ((char)Value).ToString();
  }
}

namespace Borland.Delphi
{
  /// <summary>The compiler's string operators: StringEquals compares as Delphi does (nil equals ''), 0 when equal.</summary>
  public static class Operators
  {
    public static int StringEquals(string A, string B) => string.CompareOrdinal(A ?? "", B ?? "");
  }
}
