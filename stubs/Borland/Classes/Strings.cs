// Stand-in for VCL.NET's Classes unit (Borland.Vcl): TStrings and TStringList with Delphi's rules
// (Names/Values, CommaText/DelimitedText quoting, sorted Find, duplicates, objects, files and streams).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
  public enum TDuplicates { dupIgnore, dupAccept, dupError }
  public delegate int TStringListSortCompare(TStringList List, int Index1, int Index2);

  public abstract class TStrings : MarshalByRefObject, IEnumerable, IDisposable
  {
    public void Dispose() { Clear(); }
    int FUpdateCount;
    public TStrings() { }
    public abstract int Count { get; }
    public abstract string Get(int Index);
    public abstract void Put(int Index, string S);
    public abstract object GetObject(int Index);
    public abstract void PutObject(int Index, object AObject);
    public abstract void Insert(int Index, string S);
    public abstract void Delete(int Index);
    public abstract void Clear();
    /// <summary>Delphi destructor (callers free a TStringList through TStrings): empties the list.</summary>
    public virtual int GetCount() => Count;
    public string this[int Index] { get => Get(Index); set => Put(Index, value); }
    public string get_Strings(int Index) => Get(Index);
    public void set_Strings(int Index, string Value) => Put(Index, Value);
    public object get_Objects(int Index) => GetObject(Index);
    public void set_Objects(int Index, object Value) => PutObject(Index, Value);
    public char Delimiter { get; set; } = ',';
    public char QuoteChar { get; set; } = '"';
    public char NameValueSeparator { get; set; } = '=';
    public bool StrictDelimiter { get; set; }
    /// <summary>The VCL's sLineBreak, CR LF, on every machine: the code looks for "\r\n" in a list's or memo's text.</summary>
    public string LineBreak { get; set; } = "\r\n";
    public virtual int Add(string S) { int i = Count; Insert(i, S); return i; }
    public virtual int AddObject(string S, object AObject) { int i = Add(S); PutObject(i, AObject); return i; }
    public void AddStrings(TStrings Strings) { BeginUpdate(); try { for (int i = 0; i < Strings.Count; i++) AddObject(Strings.Get(i), Strings.GetObject(i)); } finally { EndUpdate(); } }
    public void Append(string S) => Add(S);
    public void InsertObject(int Index, string S, object AObject) { Insert(Index, S); PutObject(Index, AObject); }
    public virtual int IndexOf(string S) { for (int i = 0; i < Count; i++) if (CompareStrings(Get(i), S) == 0) return i; return -1; }
    public int IndexOfName(string Name) { for (int i = 0; i < Count; i++) { var s = Get(i); int p = s.IndexOf(NameValueSeparator); if (p >= 0 && CompareStrings(s.Substring(0, p), Name) == 0) return i; } return -1; }
    public int IndexOfObject(object AObject) { for (int i = 0; i < Count; i++) if (Equals(GetObject(i), AObject)) return i; return -1; }
    protected internal virtual int CompareStrings(string S1, string S2) => string.Compare(S1, S2, StringComparison.OrdinalIgnoreCase);
    public virtual void Move(int CurIndex, int NewIndex)
    {
      if (CurIndex == NewIndex) return;
      var s = Get(CurIndex); var o = GetObject(CurIndex);
      Delete(CurIndex); InsertObject(NewIndex, s, o);
    }
    public virtual void Exchange(int Index1, int Index2)
    {
      var s = Get(Index1); var o = GetObject(Index1);
      Put(Index1, Get(Index2)); PutObject(Index1, GetObject(Index2));
      Put(Index2, s); PutObject(Index2, o);
    }
    public bool Equals(TStrings Strings) { if (Strings.Count != Count) return false; for (int i = 0; i < Count; i++) if (Get(i) != Strings.Get(i)) return false; return true; }

    public string get_Names(int Index) { var s = Get(Index); int p = s.IndexOf(NameValueSeparator); return p > 0 ? s.Substring(0, p) : ""; }
    public string get_Values(string Name) { int i = IndexOfName(Name); return i >= 0 ? get_ValueFromIndex(i) : ""; }
    public void set_Values(string Name, string Value)
    {
      int i = IndexOfName(Name);
      if (string.IsNullOrEmpty(Value)) { if (i >= 0) Delete(i); }
      else if (i < 0) Add(Name + NameValueSeparator + Value);
      else Put(i, Name + NameValueSeparator + Value);
    }
    public string get_ValueFromIndex(int Index) { var s = Get(Index); int p = s.IndexOf(NameValueSeparator); return p >= 0 ? s.Substring(p + 1) : ""; }
    public void set_ValueFromIndex(int Index, string Value) { if (string.IsNullOrEmpty(Value)) Delete(Index); else Put(Index, get_Names(Index) + NameValueSeparator + Value); }
    public StringsIndexer Names => new StringsIndexer(this, 0);
    public StringsValues Values => new StringsValues(this);
    public StringsIndexer ValueFromIndex => new StringsIndexer(this, 1);
    public StringsObjects Objects => new StringsObjects(this);
    public StringsIndexer Strings => new StringsIndexer(this, 2);

    public virtual string Text { get => GetTextStr(); set => SetTextStr(value); }
    protected virtual string GetTextStr() { var sb = new StringBuilder(); for (int i = 0; i < Count; i++) sb.Append(Get(i)).Append(LineBreak); return sb.ToString(); }
    protected virtual void SetTextStr(string Value)
    {
      BeginUpdate();
      try
      {
        Clear();
        if (string.IsNullOrEmpty(Value)) return;
        int p = 0, n = Value.Length;
        while (p < n)
        {
          int s = p;
          while (p < n && Value[p] != '\r' && Value[p] != '\n') p++;
          Add(Value.Substring(s, p - s));
          if (p < n && Value[p] == '\r') p++;
          if (p < n && Value[p] == '\n') p++;
        }
      }
      finally { EndUpdate(); }
    }
    public string CommaText
    {
      get { char d = Delimiter, q = QuoteChar; bool sd = StrictDelimiter; Delimiter = ','; QuoteChar = '"'; StrictDelimiter = false; try { return DelimitedText; } finally { Delimiter = d; QuoteChar = q; StrictDelimiter = sd; } }
      set { char d = Delimiter, q = QuoteChar; bool sd = StrictDelimiter; Delimiter = ','; QuoteChar = '"'; StrictDelimiter = false; try { DelimitedText = value; } finally { Delimiter = d; QuoteChar = q; StrictDelimiter = sd; } }
    }
    public string DelimitedText
    {
      get
      {
        if (Count == 1 && Get(0) == "") return new string(QuoteChar, 2);
        var sb = new StringBuilder();
        for (int i = 0; i < Count; i++)
        {
          var s = Get(i);
          bool quote = false;
          foreach (char c in s) if (c == Delimiter || c == QuoteChar || (!StrictDelimiter && c <= ' ')) { quote = true; break; }
          if (i > 0) sb.Append(Delimiter);
          if (quote) sb.Append(QuoteChar).Append(s.Replace(QuoteChar.ToString(), new string(QuoteChar, 2))).Append(QuoteChar); else sb.Append(s);
        }
        return sb.ToString();
      }
      set
      {
        BeginUpdate();
        try
        {
          Clear();
          var v = value ?? ""; int p = 0, n = v.Length;
          Func<char, bool> skip = c => !StrictDelimiter && c >= '\x01' && c <= ' ';
          while (p < n && skip(v[p])) p++;
          while (p < n)
          {
            var sb = new StringBuilder();
            if (v[p] == QuoteChar)
            {
              p++;
              while (p < n) { if (v[p] == QuoteChar) { if (p + 1 < n && v[p + 1] == QuoteChar) { sb.Append(QuoteChar); p += 2; continue; } p++; break; } sb.Append(v[p++]); }
              while (p < n && v[p] != Delimiter && !(skip(v[p]))) sb.Append(v[p++]);
            }
            else while (p < n && v[p] != Delimiter && !skip(v[p])) sb.Append(v[p++]);
            Add(sb.ToString());
            while (p < n && skip(v[p])) p++;
            if (p < n && v[p] == Delimiter)
            {
              int p1 = p; p++;
              if (p == n) Add("");
              while (p < n && skip(v[p])) p++;
            }
          }
        }
        finally { EndUpdate(); }
      }
    }

    public void BeginUpdate() { if (FUpdateCount++ == 0) SetUpdateState(true); }
    public void EndUpdate() { if (--FUpdateCount == 0) SetUpdateState(false); }
    protected int UpdateCount => FUpdateCount;
    protected virtual void SetUpdateState(bool Updating) { }
    public virtual void Assign(object Source)
    {
      if (Source is TStrings s) { BeginUpdate(); try { Clear(); Delimiter = s.Delimiter; QuoteChar = s.QuoteChar; NameValueSeparator = s.NameValueSeparator; AddStrings(s); } finally { EndUpdate(); } }
      else if (Source == null) Clear();
      else TPersistentHelper.Assign(this, Source as MarshalByRefObject);
    }
    public virtual void LoadFromFile(string FileName) { using (var f = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) LoadFromStream(f); }
    public virtual void LoadFromFile(string FileName, Encoding Encoding) { using (var f = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) LoadFromStream(f, Encoding); }
    // VCL.NET reads and writes a list's text in the ANSI code page, Windows-1252 on a Swedish Windows (Mono's Encoding.Default is UTF-8)
    static readonly Encoding Ansi = Encoding.GetEncoding(1252);
    public virtual void LoadFromStream(Stream Stream) => LoadFromStream(Stream, Ansi);
    public virtual void LoadFromStream(Stream Stream, Encoding Encoding)
    {
      using (var r = new StreamReader(Stream, Encoding, true, 4096, true)) Text = r.ReadToEnd();
    }
    public virtual void SaveToFile(string FileName) { using (var f = new FileStream(FileName, FileMode.Create)) SaveToStream(f); }
    public virtual void SaveToFile(string FileName, Encoding Encoding) { using (var f = new FileStream(FileName, FileMode.Create)) SaveToStream(f, Encoding); }
    public virtual void SaveToStream(Stream Stream) => SaveToStream(Stream, Ansi);
    public virtual void SaveToStream(Stream Stream, Encoding Encoding) { var b = Encoding.GetBytes(Text); Stream.Write(b, 0, b.Length); }
    // the VCL's own stream overloads (lists that override them read and write TStreams)
    public virtual void LoadFromStream(TStream Stream) => LoadFromStream((Stream)Stream);
    public virtual void SaveToStream(TStream Stream) => SaveToStream((Stream)Stream);
    public string[] ToStringArray() { var a = new string[Count]; for (int i = 0; i < a.Length; i++) a[i] = Get(i); return a; }
    public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return Get(i); }
    public override string ToString() => Text;
  }

  /// <summary>The indexed properties Names[i], ValueFromIndex[i], Strings[i] of TStrings.</summary>
  public struct StringsIndexer
  {
    readonly TStrings L; readonly int K;
    internal StringsIndexer(TStrings l, int k) { L = l; K = k; }
    public string this[int Index]
    {
      get => K == 0 ? L.get_Names(Index) : K == 1 ? L.get_ValueFromIndex(Index) : L.Get(Index);
      set { if (K == 1) L.set_ValueFromIndex(Index, value); else L.Put(Index, value); }
    }
  }
  public struct StringsValues { readonly TStrings L; internal StringsValues(TStrings l) { L = l; } public string this[string Name] { get => L.get_Values(Name); set => L.set_Values(Name, value); } }
  public struct StringsObjects { readonly TStrings L; internal StringsObjects(TStrings l) { L = l; } public object this[int Index] { get => L.GetObject(Index); set => L.PutObject(Index, value); } }

  public class TStringList : TStrings
  {
    /// <summary>TStringList's metaclass, which the metaclasses of its descendants derive from.</summary>
    public class __nc06299aa81f37dc9f40982cd : Borland.Delphi.__na21253d601aa31a4612b438b
    { public __nc06299aa81f37dc9f40982cd() { FInstanceTypeHandle = typeof(TStringList).TypeHandle; } public static readonly __nc06299aa81f37dc9f40982cd __nb235c1e93c71e7796b98d39c = new __nc06299aa81f37dc9f40982cd(); }
    readonly List<KeyValuePair<string, object>> FList = new List<KeyValuePair<string, object>>();
    bool FSorted, FCaseSensitive;
    public TStringList() { }
    public TStringList(bool OwnsObjects) { this.OwnsObjects = OwnsObjects; }
    public bool OwnsObjects { get; set; }
    public TDuplicates Duplicates { get; set; }
    public TNotifyEvent OnChange, OnChanging;
    public TNotifyEvent get_OnChange() => OnChange;
    public void set_OnChange(TNotifyEvent Value) => OnChange = Value;
    public void set_OnChanging(TNotifyEvent Value) => OnChanging = Value;
    public bool Sorted { get => FSorted; set { if (FSorted != value) { if (value) Sort(); FSorted = value; } } }
    public bool CaseSensitive { get => FCaseSensitive; set { if (FCaseSensitive != value) { FCaseSensitive = value; if (FSorted) Sort(); } } }
    public override int Count => FList.Count;
    public int Capacity { get => FList.Capacity; set => FList.Capacity = System.Math.Max(value, FList.Count); }
    void Check(int Index) { if (Index < 0 || Index >= FList.Count) throw new EStringListError(string.Format("List index out of bounds ({0})", Index)); }
    public override string Get(int Index) { Check(Index); return FList[Index].Key; }
    public override object GetObject(int Index) { Check(Index); return FList[Index].Value; }
    public override void Put(int Index, string S)
    {
      if (FSorted) throw new EStringListError("Operation not allowed on sorted list");
      Check(Index); Changing(); FList[Index] = new KeyValuePair<string, object>(S, FList[Index].Value); Changed();
    }
    public override void PutObject(int Index, object AObject) { Check(Index); Changing(); FList[Index] = new KeyValuePair<string, object>(FList[Index].Key, AObject); Changed(); }
    public override int Add(string S) => AddObject(S, null);
    public override int AddObject(string S, object AObject)
    {
      int i = 0;
      if (!FSorted) i = FList.Count;
      else if (Find(S, ref i))
        switch (Duplicates)
        {
          case TDuplicates.dupIgnore: return i;
          case TDuplicates.dupError: throw new EStringListError("String list does not allow duplicates");
        }
      InsertItem(i, S, AObject);
      return i;
    }
    public override void Insert(int Index, string S)
    {
      if (FSorted) throw new EStringListError("Operation not allowed on sorted list");
      if (Index < 0 || Index > FList.Count) Check(Index);
      InsertItem(Index, S, null);
    }
    void InsertItem(int Index, string S, object O) { Changing(); FList.Insert(Index, new KeyValuePair<string, object>(S ?? "", O)); Changed(); }
    public override void Delete(int Index)
    {
      Check(Index); Changing();
      var o = FList[Index].Value; FList.RemoveAt(Index);
      if (OwnsObjects) (o as IDisposable)?.Dispose();
      Changed();
    }
    public override void Clear()
    {
      if (FList.Count == 0) return;
      Changing();
      if (OwnsObjects) foreach (var p in FList) (p.Value as IDisposable)?.Dispose();
      FList.Clear(); Changed();
    }
    public override void Exchange(int Index1, int Index2) { Check(Index1); Check(Index2); Changing(); var t = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = t; Changed(); }
    protected internal override int CompareStrings(string S1, string S2) => string.Compare(S1, S2, FCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
    public virtual bool Find(string S, ref int Index)
    {
      bool result = false; int l = 0, h = FList.Count - 1;
      while (l <= h)
      {
        int i = (l + h) >> 1, c = CompareStrings(FList[i].Key, S);
        if (c < 0) l = i + 1;
        else { h = i - 1; if (c == 0) { result = true; if (Duplicates != TDuplicates.dupAccept) l = i; } }
      }
      Index = l; return result;
    }
    public override int IndexOf(string S) { if (!FSorted) return base.IndexOf(S); int i = 0; return Find(S, ref i) ? i : -1; }
    public virtual void Sort() => CustomSort((l, a, b) => l.CompareStrings(l.FList[a].Key, l.FList[b].Key));
    public virtual void CustomSort(TStringListSortCompare Compare)
    {
      if (FSorted || FList.Count < 2) return;
      Changing();
      // sort the indexes with Delphi's quick sort, comparing through the caller's function
      var idx = new ArrayList(); for (int i = 0; i < FList.Count; i++) idx.Add(i);
      var copy = FList.ToArray(); var tmp = new TStringList(); tmp.FCaseSensitive = FCaseSensitive; tmp.FList.AddRange(copy);
      TList.QuickSort(idx, 0, idx.Count - 1, (a, b) => Compare(tmp, (int)a, (int)b));
      for (int i = 0; i < copy.Length; i++) FList[i] = copy[(int)idx[i]];
      Changed();
    }
    protected virtual void Changing() { if (UpdateCount == 0) OnChanging?.Invoke(this); }
    protected virtual void Changed() { if (UpdateCount == 0) OnChange?.Invoke(this); }
    protected override void SetUpdateState(bool Updating) { if (Updating) Changing(); else Changed(); }
  }

  /// <summary>THashedStringList (IniFiles): a string list that IniFiles looks names up in; lookups as TStringList.</summary>
  public class THashedStringList : TStringList { }

  public class EStringListError : Exception { public EStringListError(string Msg) : base(Msg) { } }
}
