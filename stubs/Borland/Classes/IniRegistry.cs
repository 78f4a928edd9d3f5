// Stand-in for VCL.NET's IniFiles, Registry and Clipbrd units (Borland.Vcl): TCustomIniFile, TIniFile and
// TMemIniFile on real INI files; TRegistry, TRegIniFile and TRegistryIniFile on Microsoft.Win32.Registry;
// TClipboard keeps its text in the process (no system clipboard under Mono).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace Borland.Vcl
{
  public abstract class TCustomIniFile : IDisposable
  {
    protected TCustomIniFile(string FileName) { this.FileName = FileName; }
    public string FileName { get; }
    public abstract string ReadString(string Section, string Ident, string Default);
    public abstract void WriteString(string Section, string Ident, string Value);
    public abstract void ReadSection(string Section, TStrings Strings);
    public abstract void ReadSections(TStrings Strings);
    public abstract void EraseSection(string Section);
    public abstract void DeleteKey(string Section, string Ident);
    public virtual void UpdateFile() { }
    public virtual bool SectionExists(string Section) { var l = new TStringList(); ReadSection(Section, l); return l.Count > 0; }
    public virtual bool ValueExists(string Section, string Ident) { var l = new TStringList(); ReadSection(Section, l); return l.IndexOf(Ident) >= 0; }
    public int ReadInteger(string Section, string Ident, int Default)
    {
      var s = ReadString(Section, Ident, "");
      if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) || s.StartsWith("$")) { try { return Convert.ToInt32(s.Substring(s[0] == '$' ? 1 : 2), 16); } catch (FormatException) { return Default; } }
      return int.TryParse(s, out int v) ? v : Default;
    }
    public void WriteInteger(string Section, string Ident, int Value) => WriteString(Section, Ident, Value.ToString());
    public bool ReadBool(string Section, string Ident, bool Default) => ReadInteger(Section, Ident, Default ? 1 : 0) != 0;
    public void WriteBool(string Section, string Ident, bool Value) => WriteString(Section, Ident, Value ? "1" : "0");
    public void ReadSectionValues(string Section, TStrings Strings)
    {
      var l = new TStringList(); ReadSection(Section, l);
      Strings.BeginUpdate();
      try { Strings.Clear(); for (int i = 0; i < l.Count; i++) Strings.Add(l[i] + "=" + ReadString(Section, l[i], "")); } finally { Strings.EndUpdate(); }
    }
    public virtual void Dispose() { }
  }

  /// <summary>INI file held in memory: sections and keys keep their order, names compare case-insensitively.</summary>
  public class TMemIniFile : TCustomIniFile
  {
    protected readonly List<KeyValuePair<string, TStringList>> FSections = new List<KeyValuePair<string, TStringList>>();
    protected bool FModified;
    public TMemIniFile(string FileName) : base(FileName) { LoadValues(); }
    public TMemIniFile(string FileName, Encoding Encoding) : this(FileName) { }
    protected void LoadValues()
    {
      FSections.Clear();
      if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return;
      TStringList cur = null;
      foreach (var raw in File.ReadAllLines(FileName, Encoding.Default))
      {
        var line = raw.Trim();
        if (line.Length == 0 || line[0] == ';') continue;
        if (line[0] == '[' && line.EndsWith("]")) cur = AddSection(line.Substring(1, line.Length - 2));
        else if (cur != null) cur.Add(raw);
      }
    }
    TStringList FindSection(string Section) { foreach (var p in FSections) if (string.Equals(p.Key, Section, StringComparison.OrdinalIgnoreCase)) return p.Value; return null; }
    TStringList AddSection(string Section) { var l = FindSection(Section); if (l == null) { l = new TStringList(); FSections.Add(new KeyValuePair<string, TStringList>(Section, l)); } return l; }
    public override string ReadString(string Section, string Ident, string Default)
    {
      var l = FindSection(Section); int i = l == null ? -1 : l.IndexOfName(Ident);
      return i < 0 ? Default : l.get_ValueFromIndex(i);
    }
    public override void WriteString(string Section, string Ident, string Value)
    {
      var l = AddSection(Section); int i = l.IndexOfName(Ident);
      var s = Ident + "=" + Value;
      if (i < 0) l.Add(s); else l[i] = s;
      FModified = true;
    }
    public override void ReadSection(string Section, TStrings Strings)
    {
      Strings.BeginUpdate();
      try { Strings.Clear(); var l = FindSection(Section); if (l != null) for (int i = 0; i < l.Count; i++) { var n = l.get_Names(i); if (n != "") Strings.Add(n); } }
      finally { Strings.EndUpdate(); }
    }
    public override void ReadSections(TStrings Strings) { Strings.Clear(); foreach (var p in FSections) Strings.Add(p.Key); }
    public override void EraseSection(string Section) { FSections.RemoveAll(p => string.Equals(p.Key, Section, StringComparison.OrdinalIgnoreCase)); FModified = true; }
    public override void DeleteKey(string Section, string Ident) { var l = FindSection(Section); int i = l == null ? -1 : l.IndexOfName(Ident); if (i >= 0) { l.Delete(i); FModified = true; } }
    public override void UpdateFile()
    {
      var sb = new StringBuilder();
      foreach (var p in FSections) { sb.Append('[').Append(p.Key).Append("]\r\n"); for (int i = 0; i < p.Value.Count; i++) sb.Append(p.Value[i]).Append("\r\n"); sb.Append("\r\n"); }
      File.WriteAllText(FileName, sb.ToString(), Encoding.Default);
      FModified = false;
    }
    public void Clear() { FSections.Clear(); FModified = true; }
  }

  /// <summary>TIniFile: every write goes to the file at once, as the Windows profile API did.</summary>
  public class TIniFile : TMemIniFile
  {
    public TIniFile(string FileName) : base(FileName) { }
    public override void WriteString(string Section, string Ident, string Value) { base.WriteString(Section, Ident, Value); UpdateFile(); }
    public override void EraseSection(string Section) { base.EraseSection(Section); UpdateFile(); }
    public override void DeleteKey(string Section, string Ident) { base.DeleteKey(Section, Ident); UpdateFile(); }
    public override void UpdateFile() { if (FModified) base.UpdateFile(); }
  }

  public class ERegistryException : Exception { public ERegistryException(string Msg) : base(Msg) { } }

  public class TRegistry : IDisposable
  {
    public const uint HKEY_CLASSES_ROOT = 0x80000000, HKEY_CURRENT_USER = 0x80000001, HKEY_LOCAL_MACHINE = 0x80000002, HKEY_USERS = 0x80000003, HKEY_CURRENT_CONFIG = 0x80000005;
    public static readonly IntPtr HKEYCONST_HKEY_LOCAL_MACHINE = THandleHelper.op_Implicit(HKEY_LOCAL_MACHINE), HKEYCONST_HKEY_CURRENT_USER = THandleHelper.op_Implicit(HKEY_CURRENT_USER);
    IntPtr FRootKey = THandleHelper.op_Implicit(HKEY_CURRENT_USER);
    RegistryKey FCurrentKey;
    public TRegistry() : this(0xF003Fu) { }
    public TRegistry(uint AAccess) { Access = AAccess; }
    public TRegistry(int AAccess) : this((uint)AAccess) { }
    public uint Access { get; set; }
    public string CurrentPath { get; private set; } = "";
    public IntPtr RootKey { get => FRootKey; set { if (value != FRootKey) { CloseKey(); FRootKey = value; } } }
    public bool LazyWrite { get; set; } = true;
    protected RegistryKey Root
    {
      get
      {
        switch (unchecked((uint)FRootKey.ToInt64()))
        {
          case HKEY_CLASSES_ROOT: return Microsoft.Win32.Registry.ClassesRoot;
          case HKEY_LOCAL_MACHINE: return Microsoft.Win32.Registry.LocalMachine;
          case HKEY_USERS: return Microsoft.Win32.Registry.Users;
          case HKEY_CURRENT_CONFIG: return Microsoft.Win32.Registry.CurrentConfig;
          default: return Microsoft.Win32.Registry.CurrentUser;
        }
      }
    }
    bool Writable => (Access & 0x6) != 0; // KEY_SET_VALUE | KEY_CREATE_SUB_KEY
    string Full(string Key) => Key.StartsWith("\\") ? Key.TrimStart('\\') : (CurrentPath == "" ? Key : CurrentPath + "\\" + Key);
    RegistryKey Open(string Key, bool write) { try { return Root.OpenSubKey(Full(Key), write); } catch (Exception e) when (e is System.Security.SecurityException || e is UnauthorizedAccessException) { return null; } }
    public bool OpenKey(string Key, bool CanCreate)
    {
      var path = Full(Key);
      var k = Open(Key, Writable);
      if (k == null && CanCreate) try { k = Root.CreateSubKey(path); } catch (Exception e) when (e is System.Security.SecurityException || e is UnauthorizedAccessException) { }
      if (k == null) return false;
      CloseKey(); FCurrentKey = k; CurrentPath = path.TrimEnd('\\');
      return true;
    }
    public bool OpenKeyReadOnly(string Key)
    {
      var path = Full(Key); var k = Open(Key, false);
      if (k == null) return false;
      CloseKey(); FCurrentKey = k; CurrentPath = path.TrimEnd('\\');
      return true;
    }
    public void CloseKey() { FCurrentKey?.Close(); FCurrentKey = null; CurrentPath = ""; }
    public bool KeyExists(string Key) { using (var k = Open(Key, false)) return k != null; }
    public bool CreateKey(string Key) { try { Root.CreateSubKey(Full(Key))?.Close(); return true; } catch (Exception) { return false; } }
    public bool DeleteKey(string Key) { try { Root.DeleteSubKeyTree(Full(Key), false); return true; } catch (Exception) { return false; } }
    RegistryKey Cur => FCurrentKey ?? Root;
    public bool ValueExists(string Name) => Array.IndexOf(Cur.GetValueNames(), Name ?? "") >= 0 || (Cur.GetValue(Name) != null);
    public bool DeleteValue(string Name) { try { Cur.DeleteValue(Name, false); return true; } catch (Exception) { return false; } }
    object Get(string Name) { var v = Cur.GetValue(Name); if (v == null) throw new ERegistryException(string.Format("Invalid data type for '{0}'", Name)); return v; }
    public string ReadString(string Name) { var v = Cur.GetValue(Name); return v == null ? "" : v is string s ? s : throw new ERegistryException(string.Format("Invalid data type for '{0}'", Name)); }
    public int ReadInteger(string Name) => Convert.ToInt32(Get(Name));
    public bool ReadBool(string Name) => ReadInteger(Name) != 0;
    public void WriteString(string Name, string Value) => Cur.SetValue(Name, Value ?? "", RegistryValueKind.String);
    public void WriteExpandString(string Name, string Value) => Cur.SetValue(Name, Value ?? "", RegistryValueKind.ExpandString);
    public void WriteInteger(string Name, int Value) => Cur.SetValue(Name, Value, RegistryValueKind.DWord);
    public void WriteBool(string Name, bool Value) => WriteInteger(Name, Value ? 1 : 0);
    public void GetValueNames(TStrings Strings) { Strings.Clear(); foreach (var n in Cur.GetValueNames()) Strings.Add(n); }
    public void GetKeyNames(TStrings Strings) { Strings.Clear(); foreach (var n in Cur.GetSubKeyNames()) Strings.Add(n); }
    public bool HasSubKeys() => Cur.SubKeyCount > 0;
    public virtual void Dispose() => CloseKey();
  }

  /// <summary>TRegIniFile: sections are subkeys of the key opened at creation.</summary>
  public class TRegIniFile : TRegistry
  {
    public string FileName { get; }
    public TRegIniFile(string FileName) : this(FileName, 0xF003Fu) { }
    public TRegIniFile(string FileName, uint AAccess) : base(AAccess) { this.FileName = FileName; OpenKey(FileName, Writable()); }
    bool Writable() => (Access & 0x6) != 0;
    T InSection<T>(string Section, bool write, Func<T> f, T Default)
    {
      var old = CurrentPath; var r = new TRegistry(Access) { RootKey = RootKey };
      try
      {
        if (!(write ? r.OpenKey("\\" + Combine(old, Section), true) : r.OpenKeyReadOnly("\\" + Combine(old, Section)))) return Default;
        FSub = r; return f();
      }
      finally { FSub = null; r.CloseKey(); }
    }
    TRegistry FSub;
    static string Combine(string a, string b) => string.IsNullOrEmpty(b) ? a : a == "" ? b : a + "\\" + b;
    public string ReadString(string Section, string Ident, string Default) => InSection(Section, false, () => FSub.ValueExists(Ident) ? FSub.ReadString(Ident) : Default, Default);
    public int ReadInteger(string Section, string Ident, int Default) => InSection(Section, false, () => FSub.ValueExists(Ident) ? FSub.ReadInteger(Ident) : Default, Default);
    public bool ReadBool(string Section, string Ident, bool Default) => ReadInteger(Section, Ident, Default ? 1 : 0) != 0;
    public void WriteString(string Section, string Ident, string Value) => InSection(Section, true, () => { FSub.WriteString(Ident, Value); return 0; }, 0);
    public void WriteInteger(string Section, string Ident, int Value) => InSection(Section, true, () => { FSub.WriteInteger(Ident, Value); return 0; }, 0);
    public void WriteBool(string Section, string Ident, bool Value) => WriteInteger(Section, Ident, Value ? 1 : 0);
  }

  /// <summary>TRegistryIniFile: the TCustomIniFile interface on a TRegIniFile (key under HKEY_CURRENT_USER).</summary>
  public class TRegistryIniFile : TCustomIniFile
  {
    readonly TRegIniFile FRegIniFile;
    public TRegistryIniFile(string FileName) : this(FileName, 0xF003Fu) { }
    public TRegistryIniFile(string FileName, uint AAccess) : base(FileName) { FRegIniFile = new TRegIniFile(FileName, AAccess); }
    public TRegIniFile RegIniFile => FRegIniFile;
    public override string ReadString(string Section, string Ident, string Default) => FRegIniFile.ReadString(Section, Ident, Default);
    public override void WriteString(string Section, string Ident, string Value) => FRegIniFile.WriteString(Section, Ident, Value);
    public override void ReadSection(string Section, TStrings Strings)
    {
      Strings.Clear(); var r = new TRegistry(FRegIniFile.Access) { RootKey = FRegIniFile.RootKey };
      if (r.OpenKeyReadOnly("\\" + FRegIniFile.CurrentPath + "\\" + Section)) r.GetValueNames(Strings);
      r.CloseKey();
    }
    public override void ReadSections(TStrings Strings) => FRegIniFile.GetKeyNames(Strings);
    public override void EraseSection(string Section) => FRegIniFile.DeleteKey(Section);
    public override void DeleteKey(string Section, string Ident)
    {
      var r = new TRegistry(FRegIniFile.Access) { RootKey = FRegIniFile.RootKey };
      if (r.OpenKey("\\" + FRegIniFile.CurrentPath + "\\" + Section, false)) r.DeleteValue(Ident);
      r.CloseKey();
    }
    public override void Dispose() => FRegIniFile.Dispose();
  }

  public class TClipboard
  {
    static readonly Dictionary<uint, object> FData = new Dictionary<uint, object>();
    public const uint CF_TEXT = 1;
    public void Open() { }
    public void Close() { }
    public void Clear() => FData.Clear();
    public void SetTextBuf(string Buffer) { AsText = Buffer; }
    public string AsText { get => FData.TryGetValue(CF_TEXT, out var v) ? (string)v : ""; set { FData.Clear(); FData[CF_TEXT] = value; } }
    public bool HasFormat(uint Format) => FData.ContainsKey(Format);
    public void SetAsHandle(uint Format, object Value) => FData[Format] = Value;
    public object GetAsHandle(uint Format) => FData.TryGetValue(Format, out var v) ? v : null;
  }
}

namespace Borland.Vcl.IniFiles { internal static class __Marker { } }
namespace Borland.Vcl.Registry { internal static class __Marker { } }
namespace Borland.Vcl.Clipbrd { internal static class __Marker { } }
