// Stand-in for the Delphi for .NET runtime's Variants unit (Borland.Vcl.Units.Variants) and the Variant /
// OleVariant support of Borland.Vcl: a variant is a plain object (null = Unassigned, DBNull = Null, arrays are
// System.Array with Delphi bounds); VariantHelper / OleVariantHelper convert to and from variants.
using System;
using System.Globalization;
using Borland.Delphi;

namespace Borland.Vcl
{
  /// <summary>Marks a parameter or result as Variant / OleVariant (Delphi compiler attribute).</summary>
  public sealed class VariantAttribute : Attribute { }
  public sealed class OleVariantAttribute : Attribute { }

  /// <summary>A variant on its way to a typed variable: converts as Delphi converts variants.</summary>
  public struct TVariantValue
  {
    public readonly object Value;
    public TVariantValue(object v) { Value = v; }
    static bool Empty(object v) => v == null || v is DBNull;
    public static implicit operator string(TVariantValue v) => Units.Variants.VarToStr(v.Value);
    public static implicit operator int(TVariantValue v) => Empty(v.Value) ? 0 : Convert.ToInt32(Num(v.Value));
    public static implicit operator long(TVariantValue v) => Empty(v.Value) ? 0 : Convert.ToInt64(Num(v.Value));
    public static implicit operator double(TVariantValue v) => Empty(v.Value) ? 0 : Convert.ToDouble(Num(v.Value));
    public static implicit operator bool(TVariantValue v) => !Empty(v.Value) && (v.Value is string s ? Units.SysUtils.StrToBool(s) : Convert.ToBoolean(v.Value));
    public static implicit operator TDateTime(TVariantValue v) => Units.Variants.VarToDateTime(v.Value);
    public static implicit operator Currency(TVariantValue v) => Empty(v.Value) ? (Currency)0L : (Currency)Convert.ToDecimal(Num(v.Value));
    public static implicit operator byte[](TVariantValue v) => v.Value as byte[];
    static object Num(object v) => v is string s ? Units.SysUtils.StrToFloat(s) : v is TDateTime d ? d.Value : v;
    public override string ToString() => this;
  }

  public static class VariantHelper
  {
    public static object op_Implicit(string v) => v;
    public static object op_Implicit(char v) => v.ToString();
    public static object op_Implicit(int v) => v;
    public static object op_Implicit(long v) => v;
    public static object op_Implicit(double v) => v;
    public static object op_Implicit(decimal v) => v;
    public static object op_Implicit(bool v) => v;
    public static object op_Implicit(TDateTime v) => v;
    public static object op_Implicit(DateTime v) => (TDateTime)v;
    public static object op_Implicit(Currency v) => v;
    public static object op_Implicit(byte[] v) => v;
    public static TVariantValue op_Implicit(object v) => new TVariantValue(v is TVariantValue t ? t.Value : v);
    public static object Implicit(string v) => v;
    public static object get_Items(object arr, int[] idx) => ((Array)(arr is TVariantValue w ? w.Value : arr)).GetValue(idx);
    public static void set_Items(object arr, int[] idx, object value) => ((Array)(arr is TVariantValue w ? w.Value : arr)).SetValue(value is TVariantValue t ? t.Value : value, idx);
    public static int VarType(object v) => Units.Variants.VarType(v);
    public static bool IsError(object v) => v is Exception;
    public static object op_LogicalAnd(object a, object b) => Convert.ToBoolean(a) && Convert.ToBoolean(b);
  }
  public static class OleVariantHelper
  {
    public static object op_Implicit(string v) => v;
    public static object op_Implicit(char v) => v.ToString();
    public static object op_Implicit(int v) => v;
    public static object op_Implicit(long v) => v;
    public static object op_Implicit(double v) => v;
    public static object op_Implicit(decimal v) => v;
    public static object op_Implicit(bool v) => v;
    public static object op_Implicit(TDateTime v) => v;
    public static object op_Implicit(DateTime v) => (TDateTime)v;
    public static object op_Implicit(Currency v) => v;
    public static object op_Implicit(byte[] v) => v;
    public static TVariantValue op_Implicit(object v) => VariantHelper.op_Implicit(v);
    public static object Implicit(string v) => v;
    public static object get_Items(object arr, int[] idx) => VariantHelper.get_Items(arr, idx);
    public static void set_Items(object arr, int[] idx, object value) => VariantHelper.set_Items(arr, idx, value);
    public static object op_LogicalAnd(object a, object b) => VariantHelper.op_LogicalAnd(a, b);
  }
}

namespace Borland.Vcl.Units
{
  public static class Variants
  {
    public const int varEmpty = 0, varNull = 1, varSmallint = 2, varInteger = 3, varSingle = 4, varDouble = 5, varCurrency = 6,
      varDate = 7, varOleStr = 8, varDispatch = 9, varError = 10, varBoolean = 11, varVariant = 12, varUnknown = 13,
      varShortInt = 16, varByte = 17, varWord = 18, varLongWord = 19, varInt64 = 20, varString = 0x100, varTypeMask = 0xFFF,
      varArray = 0x2000, VarTypeMask = 0xFFF;
    public static void __NamespaceInitializer__() { }
    static object U(object v) => v is TVariantValue t ? t.Value : v;
    public static object Null() => DBNull.Value;
    public static object Unassigned() => null;
    public static bool VarIsNull(object v) => U(v) is DBNull;
    public static bool VarIsEmpty(object v) => U(v) == null;
    public static bool VarIsClear(object v) => U(v) == null;
    public static bool VarIsArray(object v) => U(v) is Array && !(U(v) is byte[]);
    public static bool VarIsType(object v, int t) => VarType(v) == t;
    public static int VarType(object v)
    {
      v = U(v);
      switch (v)
      {
        case null: return varEmpty;
        case DBNull _: return varNull;
        case short _: return varSmallint;
        case int _: return varInteger;
        case float _: return varSingle;
        case double _: return varDouble;
        case Currency _: case decimal _: return varCurrency;
        case TDateTime _: case DateTime _: return varDate;
        case string _: return varOleStr;
        case bool _: return varBoolean;
        case sbyte _: return varShortInt;
        case byte _: return varByte;
        case ushort _: return varWord;
        case uint _: return varLongWord;
        case long _: return varInt64;
        case byte[] _: return varArray | varByte;
        case Array _: return varArray | varVariant;
        default: return varUnknown;
      }
    }
    /// <summary>The variant as text: '' for Unassigned and Null, dates and numbers in the format settings.</summary>
    public static string VarToStr(object v)
    {
      v = U(v);
      switch (v)
      {
        case null: case DBNull _: return "";
        case string s: return s;
        case TDateTime d: return d.ToString();
        case DateTime d: return ((TDateTime)d).ToString();
        case bool b: return b ? "True" : "False";
        case double d: return SysUtils.FloatToStr(d);
        case float f: return SysUtils.FloatToStr(f);
        case decimal m: return SysUtils.FloatToStr((double)m);
        case Currency c: return SysUtils.CurrToStr(c);
        default: return Convert.ToString(v, CultureInfo.InvariantCulture);
      }
    }
    public static TDateTime VarToDateTime(object v)
    {
      v = U(v);
      switch (v)
      {
        case null: case DBNull _: return new TDateTime(0);
        case TDateTime d: return d;
        case DateTime d: return d;
        case string s: return SysUtils.StrToDateTime(s);
        default: return new TDateTime(Convert.ToDouble(v));
      }
    }
    public static object VarAsType(object v, int t)
    {
      v = U(v);
      switch (t & varTypeMask)
      {
        case varEmpty: return null;
        case varNull: return DBNull.Value;
        case varSmallint: return (short)new TVariantValue(v);
        case varInteger: case varWord: case varByte: case varShortInt: return (int)new TVariantValue(v);
        case varInt64: case varLongWord: return (long)new TVariantValue(v);
        case varSingle: case varDouble: return (double)new TVariantValue(v);
        case varCurrency: return (Currency)new TVariantValue(v);
        case varDate: return (TDateTime)new TVariantValue(v);
        case varBoolean: return (bool)new TVariantValue(v);
        case varOleStr: case varString: case 0x102: return VarToStr(v);
        default: return v;
      }
    }
    public static void VarCast(ref object dest, object src, int t) => dest = VarAsType(src, t);
    /// <summary>An array with Delphi bounds: pairs of low/high per dimension.</summary>
    public static object VarArrayCreate(int[] bounds, int varType)
    {
      int dims = bounds.Length / 2; var len = new int[dims]; var lo = new int[dims];
      for (int i = 0; i < dims; i++) { lo[i] = bounds[2 * i]; len[i] = bounds[2 * i + 1] - bounds[2 * i] + 1; }
      Type et = (varType & varTypeMask) == varByte ? typeof(byte) : typeof(object);
      if (dims == 1 && lo[0] == 0) return Array.CreateInstance(et, len[0]);
      return Array.CreateInstance(et, len, lo);
    }
    public static object VarArrayOf(params object[] values) => values;
    public static int VarArrayLowBound(object a, int dim) => ((Array)U(a)).GetLowerBound(dim - 1);
    public static int VarArrayHighBound(object a, int dim) => ((Array)U(a)).GetUpperBound(dim - 1);
    public static int VarArrayDimCount(object a) => U(a) is Array x ? x.Rank : 0;
    public static void VarArrayPut(ref object a, object value, int[] idx) => ((Array)U(a)).SetValue(U(value), idx);
    public static object VarArrayGet(object a, int[] idx) => ((Array)U(a)).GetValue(idx);
  }
}
