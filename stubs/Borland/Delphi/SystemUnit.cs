// Stand-in for the Delphi for .NET runtime's System unit (Borland.Delphi.Units.System): string routines with
// Delphi's 1-based indexes, byte (Ansi/short) strings, sets as byte arrays, class references, resource
// strings (a lookup returns its key), unit finalization, text files and the exception state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SysType = System.Type;
using SysMath = System.Math;

namespace Borland.Delphi
{
  /// <summary>Delphi text file variable (Text / TextFile).</summary>
  public class Text
  {
    public string FileName;
    internal StreamReader Reader;
    internal StreamWriter Writer;
    public Text WriteWideString(string s, int width) { Writer.Write(width > s.Length ? s.PadLeft(width) : s); return this; }
    public Text WriteString(string s, int width) => WriteWideString(s, width);
    public Text WriteLn() { Writer.WriteLine(); return this; }
    public string ReadWideString() => Reader.ReadLine() ?? "";
    public string ReadString() => ReadWideString();
    public void ReadLn() { }
    public void Flush() { Writer?.Flush(); }
    public bool Eof() => Reader == null || Reader.EndOfStream;
    public char ReadWideChar() { int c = Reader.Read(); return c < 0 ? (char)26 : (char)c; }
  }
  /// <summary>Resource strings of a unit: a lookup returns its key (the product's resources are not decoded).</summary>
  public static class TResourceManager { public static object GetStringResource(SysType Unit, string Key) => Key; }
  /// <summary>The compiler's string comparison (Delphi compares strings ordinally; nil is the empty string).</summary>
  public static class StringType { public static int StringCmp(string S1, string S2) => string.CompareOrdinal(S1 ?? "", S2 ?? ""); }
}

namespace Borland.Delphi.Units
{
  public static partial class System
  {
    public enum TFloatFormat { ffGeneral, ffExponent, ffFixed, ffNumber, ffCurrency }

    static readonly Encoding Ansi = Encoding.GetEncoding(1252);
    static readonly Random Rnd = new Random();
    static int ioResult;
    static readonly List<_FinalizeHandler> finalizers = new List<_FinalizeHandler>();

    // --- exception state kept by compiled try/except blocks
    public static object ___pascalExceptionSet;
    public static Exception E;
    public static object ExceptObj;
    public static object __CurrentException;
    public static object __n27183e02080b4dd4d85181a9;

    // --- strings (Delphi indexes are 1-based; out-of-range parts are clipped, never thrown)
    public static int Length(string s) => s?.Length ?? 0;
    public static int Pos(string sub, string s)
    {
      if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(s)) return 0;
      return s.IndexOf(sub, StringComparison.Ordinal) + 1;
    }
    public static int Pos(char sub, string s) => Pos(sub.ToString(), s);
    public static string Copy(string s, int index, int count)
    {
      if (string.IsNullOrEmpty(s)) return "";
      if (index < 1) index = 1;
      if (index > s.Length || count <= 0) return "";
      return s.Substring(index - 1, SysMath.Min(count, s.Length - index + 1));
    }
    public static string Copy(string s, int index) => Copy(s, index, int.MaxValue);
    /// <summary>Copy (string, index, count).</summary>
    public static string __n96faef23f3f411bd0cf79c45(string s, int index, int count) => Copy(s, index, count);
    public static void Delete(ref string s, int index, int count)
    {
      if (string.IsNullOrEmpty(s) || index < 1 || index > s.Length || count <= 0) return;
      s = s.Remove(index - 1, SysMath.Min(count, s.Length - index + 1));
    }
    /// <summary>Delete (ref string, index, count).</summary>
    public static void __n69a0037439630d3c9fbaef53(ref string s, int index, int count) => Delete(ref s, index, count);
    public static void Insert(string sub, ref string s, int index)
    {
      s = s ?? "";
      if (index < 1) index = 1;
      if (index > s.Length + 1) index = s.Length + 1;
      s = s.Insert(index - 1, sub ?? "");
    }
    /// <summary>Sets a character of a string (s[i] := c): the compiled code passes the 0-based index (callers give Pos - 1).</summary>
    public static void __ncafe2d68e7e29d260da0ace1(ref string s, int index, char c)
    {
      var b = new StringBuilder(s ?? ""); b[index] = c; s = b.ToString();
    }
    public static string StringOfChar(char c, int count) => count > 0 ? new string(c, count) : "";
    public static char UpCase(char c) => c >= 'a' && c <= 'z' ? (char)(c - 32) : c;
    public static char Chr(int x) => (char)x;
    /// <summary>Char to string.</summary>
    public static string __n52585a4b315c98648166f32b(char c) => c.ToString();
    public static string __n52585a4b315c98648166f32b(string s) => s;
    /// <summary>Ordinal string compare (CompareStr); nil and '' are equal.</summary>
    public static int __n5c13c701d68c16d38d30a747(string a, string b) => string.CompareOrdinal(a ?? "", b ?? "");
    public static int CompareStr(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    /// <summary>The string comparison in the form 001's core names it (System.CompareString): ordinal, empty for nil.</summary>
    public static int CompareString(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int WStrCmp(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int StrCompS(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static string StringMid(string s, int index, int count) => Copy(s, index, count);
    public static int StrCmp(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int StrComp(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int StringCompare(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int Compare(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int AnsiStringsEqual(string a, string b) => __n5c13c701d68c16d38d30a747(a, b);
    public static int CompareText(string a, string b) => string.Compare(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
    public static bool op_Equality(string a, string b) => __n5c13c701d68c16d38d30a747(a, b) == 0;
    public static bool op_Inequality(string a, string b) => __n5c13c701d68c16d38d30a747(a, b) != 0;
    public static string FloatToStrF(double v, TFloatFormat f, int precision, int digits) =>
      Borland.Vcl.Units.SysUtils.FloatToStrF(v, (Borland.Vcl.TFloatFormat)(int)f, precision, digits);

    // --- byte strings (AnsiString / ShortString data)
    /// <summary>String to Ansi bytes.</summary>
    public static byte[] __nb13b4484d67b9c3774c37499(string s) => s == null ? new byte[0] : Ansi.GetBytes(s);
    /// <summary>Ansi bytes to string (stops at a terminating zero).</summary>
    public static string __n433a4fb8f6cf7cb9320e9275(byte[] b)
    {
      if (b == null) return "";
      int n = Array.IndexOf(b, (byte)0);
      return Ansi.GetString(b, 0, n < 0 ? b.Length : n);
    }
    public static string __n295aa26e710f203661a48328(byte[] b) => __n433a4fb8f6cf7cb9320e9275(b);
    public static string strpas(byte[] b) => __n433a4fb8f6cf7cb9320e9275(b);
    public static string CStr(byte[] b) => __n433a4fb8f6cf7cb9320e9275(b);
    /// <summary>Bytes kept one byte per character.</summary>
    public static byte[] __n413eda134c4adac57401114c(byte[] b) => b == null ? new byte[0] : (byte[])b.Clone();
    public static byte[] BytesOf(string s) => __nb13b4484d67b9c3774c37499(s);
    public static byte[] BytesOf(AnsiString s) => s.Data ?? new byte[0];
    public static byte[] WideBytesOf(string s) => Encoding.Unicode.GetBytes(s ?? "");
    public static byte[] WStrToAStr(string s) => __nb13b4484d67b9c3774c37499(s);
    /// <summary>Stores a string into a short string of at most maxLen characters.</summary>
    public static void __nf957b88e6f47dace8bdf982e(ref byte[] dest, int maxLen, string s)
    {
      var b = __nb13b4484d67b9c3774c37499(s);
      dest = new byte[SysMath.Min(b.Length, maxLen)];
      Array.Copy(b, dest, dest.Length);
    }
    public static void CString(ref byte[] dest, int maxLen, string s) => __nf957b88e6f47dace8bdf982e(ref dest, maxLen, s);
    public static void strpcopy(ref byte[] dest, string s) => __nf957b88e6f47dace8bdf982e(ref dest, int.MaxValue, s);
    public static void strpcopy(ref byte[] dest, int maxLen, string s) => __nf957b88e6f47dace8bdf982e(ref dest, maxLen, s);
    /// <summary>Assigns a byte string (copy).</summary>
    public static void __n09688b0716ad84475c4fbc4d(ref byte[] dest, byte[] src) => dest = src == null ? new byte[0] : (byte[])src.Clone();
    /// <summary>Assigns a byte string cut to maxLen bytes.</summary>
    public static void __n11de0bb93e63e39de11bec31(ref byte[] dest, byte[] src, int maxLen)
    {
      src = src ?? new byte[0];
      dest = new byte[SysMath.Min(src.Length, maxLen)];
      Array.Copy(src, dest, dest.Length);
    }
    public static void StrCopy(ref byte[] dest, byte[] src, int maxLen) => __n11de0bb93e63e39de11bec31(ref dest, src, maxLen);
    /// <summary>Delete in a byte string (1-based).</summary>
    public static void __na6d3727ff76db0647facb014(ref byte[] s, int index, int count)
    {
      var l = new List<byte>(s ?? new byte[0]);
      if (index < 1 || index > l.Count || count <= 0) return;
      l.RemoveRange(index - 1, SysMath.Min(count, l.Count - index + 1)); s = l.ToArray();
    }
    /// <summary>Insert into a byte string (1-based).</summary>
    public static void __n87ccb61e1cfd683085994ba4(byte[] sub, ref byte[] s, int index)
    {
      var l = new List<byte>(s ?? new byte[0]);
      index = SysMath.Max(1, SysMath.Min(index, l.Count + 1));
      l.InsertRange(index - 1, sub ?? new byte[0]); s = l.ToArray();
    }
    /// <summary>IFormattable.ToString of a byte string: its text.</summary>
    public static string __nfec5edf5bb838e1b1db4365e(byte[] b, string format, IFormatProvider p) => __n433a4fb8f6cf7cb9320e9275(b);

    // --- sets (byte arrays, bit n of the array stands for element n)
    /// <summary>The set holding the single element n, in size bytes.</summary>
    public static byte[] __n60146a5443088038c964edc9(int n, int size)
    {
      var r = new byte[size];
      if (n >= 0 && n < size * 8) r[n >> 3] |= (byte)(1 << (n & 7));
      return r;
    }
    /// <summary>Resizes a set to size bytes (bits beyond are dropped).</summary>
    public static byte[] __ndd0bc984e99de013e47bfd4b(byte[] set, int size, int lo, int hi, int shift)
    {
      var r = new byte[size];
      if (set != null) Array.Copy(set, r, SysMath.Min(set.Length, size));
      return r;
    }
    /// <summary>A set held in an integer (mask) as an integer of the given byte size.</summary>
    public static uint __n6ffda8d2dab056e496fa4ef9(uint mask, int size, int lo, int hi, int shift) => size >= 4 ? mask : mask & (uint)((1L << (size * 8)) - 1);
    /// <summary>Set union into the first (Include / +).</summary>
    public static void __nbe32fdd6695499eda9bd64ae(ref byte[] set, byte[] add)
    {
      if (set == null || set.Length < add.Length) Array.Resize(ref set, add.Length);
      for (int i = 0; i < add.Length; i++) set[i] |= add[i];
    }
    public static void __nbe32fdd6695499eda9bd64ae(ref byte[] set, byte[] add, int size) => __nbe32fdd6695499eda9bd64ae(ref set, add);
    /// <summary>Set difference into the first (Exclude / -).</summary>
    public static void __n49b18a375d8b7f209bd542fc(ref byte[] set, byte[] sub)
    {
      if (set == null) return;
      for (int i = 0; i < SysMath.Min(set.Length, sub.Length); i++) set[i] &= (byte)~sub[i];
    }
    public static void __n49b18a375d8b7f209bd542fc(ref byte[] set, byte[] sub, int size) => __n49b18a375d8b7f209bd542fc(ref set, sub);
    /// <summary>Element test (n in set).</summary>
    public static bool __n46ad78fe9814556cf167f535(byte[] set, int n, int size) =>
      set != null && n >= 0 && n < size * 8 && (n >> 3) < set.Length && (set[n >> 3] & (1 << (n & 7))) != 0;

    // --- numbers
    public static int Random(int range) => range <= 0 ? 0 : Rnd.Next(range);
    public static double Random() => Rnd.NextDouble();
    public static void Randomize() { }
    public static long Round(double v) => (long)SysMath.Round(v, MidpointRounding.ToEven);
    public static double Int(double v) => SysMath.Truncate(v);
    public static double Sqrt(double v) => SysMath.Sqrt(v);
    public static double Cos(double v) => SysMath.Cos(v);
    public static double ArcTan(double v) => SysMath.Atan(v);
    public static double Abs(double v) => SysMath.Abs(v);
    public static int Abs(int v) => SysMath.Abs(v);
    /// <summary>Val for reals: the number, and code 0 or the 1-based position of the first bad character.</summary>
    public static double __nc2c159e84b433db553fafc5e(string s, ref int code)
    {
      s = s ?? "";
      if (double.TryParse(s, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out var v) && s.Trim() == s && s != "") { code = 0; return v; }
      int i = 0;
      while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' || s[i] == '-' || s[i] == '+' || s[i] == 'e' || s[i] == 'E')) i++;
      code = i + 1 > s.Length ? s.Length : i + 1;
      if (s == "") code = 1;
      return 0;
    }

    // --- program, files, errors
    public static int ParamCount() => SysMath.Max(0, Environment.GetCommandLineArgs().Length - 1);
    public static string ParamStr(int i)
    {
      var a = Environment.GetCommandLineArgs();
      if (i == 0) return global::System.Reflection.Assembly.GetEntryAssembly()?.Location ?? (a.Length > 0 ? a[0] : "");
      return i < a.Length ? a[i] : "";
    }
    public static int GetLastError() => global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
    public static int IOResult() { int r = ioResult; ioResult = 0; return r; }
    public static void MkDir(string d) => Directory.CreateDirectory(d);
    public static void ChDir(string d) => Directory.SetCurrentDirectory(d);
    public static void GetDir(int drive, ref string dir) => dir = Directory.GetCurrentDirectory();
    static void Io(Action a) { try { a(); } catch (Exception) { ioResult = 2; } }
    /// <summary>AssignFile.</summary>
    public static void __na044272106ae1f054dd32890(ref Text f, string name) { if (f == null) f = new Text(); f.FileName = name; }
    /// <summary>Append (opens for writing at the end).</summary>
    public static void __ncc5d4a011bd1f27e1864c81e(Text f) => Io(() => f.Writer = new StreamWriter(f.FileName, true, Ansi));
    /// <summary>Reset (opens for reading).</summary>
    public static void __n35bc455062a619f2579e4bdf(Text f) => Io(() => f.Reader = new StreamReader(f.FileName, Ansi));
    /// <summary>CloseFile.</summary>
    public static void __nd73bff9837e11f3bfecdee3e(Text f) => Io(() => { f.Reader?.Dispose(); f.Writer?.Dispose(); f.Reader = null; f.Writer = null; });
    /// <summary>I/O check after a file call: raises the pending I/O error.</summary>
    public static void __n59b97438b7f5db8dad1b3afd()
    {
      int r = IOResult();
      if (r != 0) throw new IOException("I/O error " + r);
    }
    /// <summary>Assertion failure (message, file, line): raises EAssertionFailed.</summary>
    public static void __na9e2653a6652c9751c5e0669(string msg, string file, int line) =>
      throw new Borland.Vcl.EAssertionFailed(string.Format("{0} ({1}, line {2})", msg, file, line));
    public static void _Assert(string msg, string file, int line) => __na9e2653a6652c9751c5e0669(msg, file, line);
    public static void Assert(string msg, string file, int line) => __na9e2653a6652c9751c5e0669(msg, file, line);
    public static void Assert(bool cond, string msg) { if (!cond) throw new Borland.Vcl.EAssertionFailed(msg); }
    public static void ShowAndRaiseException(string msg, string file, int line) => __na9e2653a6652c9751c5e0669(msg, file, line);

    // --- class references
    public static __na21253d601aa31a4612b438b GetMetaFromObject(object o) => TObjectHelper.ClassType(o);
    /// <summary>GetMetaFromObject: the object's class reference.</summary>
    public static __na21253d601aa31a4612b438b __nef0726f7190bd53527b35cfc(object o) => TObjectHelper.ClassType(o);
    public static __na21253d601aa31a4612b438b GetMetaFromHandle(RuntimeTypeHandle h) => TObjectHelper.GetMeta(SysType.GetTypeFromHandle(h));
    public static __na21253d601aa31a4612b438b _GetMetaFromHandle(RuntimeTypeHandle h) => GetMetaFromHandle(h);
    public static __na21253d601aa31a4612b438b GetClassFromTypeHandle(RuntimeTypeHandle h) => GetMetaFromHandle(h);
    /// <summary>GetMetaFromHandle: the class reference of a type handle.</summary>
    public static __na21253d601aa31a4612b438b __nd4cd7ea24a2e75b168225417(RuntimeTypeHandle h) => GetMetaFromHandle(h);
    public static __na21253d601aa31a4612b438b TObjectClassType(SysType t) => TObjectHelper.GetMeta(t);
    public static T Cast<T>(object o) where T : class => o as T ?? TObjectHelper.ClassType(o) as T;

    // --- resource strings: the resources are not part of the build, a lookup returns its key
    public static string LoadResString(SysType unit, string key) => key;
    public static string GetResourceString(SysType unit, string key) => key;
    public static string LoadResourceString(SysType unit, string key) => key;
    public static string ResStringEx(SysType unit, string key) => key;
    public static string translate(SysType unit, string key) => key;
    public static string LS(SysType unit, string key) => key;
    public static string _(SysType unit, string key) => key;
    /// <summary>Resource-string lookup (unit type, key): returns the key.</summary>
    public static string __n1ed976cf218efd4876055e6d(SysType unit, string key) => key;
    public static string LoadRes(string key) => key;

    // --- unit finalization: handlers run in reverse order when the process ends
    static System() { AppDomain.CurrentDomain.ProcessExit += (s, e) => __Finalize(); }
    public static void AddFinalization(_FinalizeHandler h) { lock (finalizers) finalizers.Add(h); }
    /// <summary>AddFinalization.</summary>
    public static void __na72c6c8fc57917a5275fac75(_FinalizeHandler h) => AddFinalization(h);
    public static void AddExitProc(_FinalizeHandler h) => AddFinalization(h);
    public static void _AddExitProc(_FinalizeHandler h) => AddFinalization(h);
    public static void AddFinalizeHandler(_FinalizeHandler h) => AddFinalization(h);
    public static void AddFinalizeProc(_FinalizeHandler h) => AddFinalization(h);
    public static void __Finalize()
    {
      _FinalizeHandler[] hs;
      lock (finalizers) { hs = finalizers.ToArray(); finalizers.Clear(); }
      for (int i = hs.Length - 1; i >= 0; i--) try { hs[i](); } catch (Exception) { }
    }
    public static void Finalization() => __Finalize();
    /// <summary>Runs the unit's initialization (the static constructor) once.</summary>
    public static void __NamespaceInitializer__() { }
    /// <summary>The text with its line breaks replaced by the given text.</summary>
    public static string CSkipCR(string s, string with) => (s ?? "").Replace("\r\n", with).Replace("\r", with).Replace("\n", with);
  }
}
namespace Borland.Vcl
{
  /// <summary>Stand-in for the resource-string lookup by "Unit:Name" key: no resources are linked here, so the key is returned.</summary>
  public static class Strings { public static string GetString(string Key) => Borland.Delphi.Units.System.LoadResString(null, Key); }
}
namespace Borland.Delphi.Units
{
  // the converted code's string/char conversions and number routines (AnsiString kept as bytes)
  public static partial class System
  {
    public static byte[] PChar_to_AnsiString(string S) => __nb13b4484d67b9c3774c37499(S ?? "");
    public static string AnsiString_to_PChar(byte[] Data) => Data == null ? "" : __n433a4fb8f6cf7cb9320e9275(Data);
    public static char AnsiChar_to_Char(Borland.Delphi.AnsiChar C) => C;
    public static string FloatToStr(double Value) => Borland.Vcl.Units.SysUtils.FloatToStr(Value);
    /// <summary>Reads a number written by FloatToStr; Code is 0 when it reads, else 1 and the result 0.</summary>
    public static double StrToFloat(string S, ref int Code) { Code = Borland.Vcl.Units.SysUtils.TryStrToFloat((S ?? "").Trim(), out double v) ? 0 : 1; return Code == 0 ? v : 0; }
    /// <summary>Puts C at the 0-based position Index of S.</summary>
    public static void ReplaceChar(ref string S, int Index, char C) { if (S != null && Index >= 0 && Index < S.Length) S = S.Substring(0, Index) + C + S.Substring(Index + 1); }
  }
}
namespace Borland.Delphi
{
  /// <summary>Pos in the method form some decompiled units write (S.Pos(SubStr) = Pos(SubStr, S), 1-based, 0 when absent).</summary>
  public static class StringPosHelper { public static int Pos(this string S, string SubStr) => string.IsNullOrEmpty(S) || string.IsNullOrEmpty(SubStr) ? 0 : S.IndexOf(SubStr, global::System.StringComparison.Ordinal) + 1; }
}
namespace Borland.Delphi.Systems
{
  /// <summary>The compiler's string comparison helpers (ssNE: not equal, ordinal).</summary>
  public static class Utility { public static bool ssNE(string A, string B) => !string.Equals(A ?? "", B ?? "", global::System.StringComparison.Ordinal); }
}
namespace Borland.Delphi.System
{
  /// <summary>The compiler's string comparison as the property setters call it (StringUtils.Compare: ordinal, nil = '').</summary>
  public static class StringUtils { public static int Compare(string A, string B) => Borland.Delphi.Units.System.Compare(A, B); }
}
