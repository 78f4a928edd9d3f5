// placeholder, replaced at merge: the least of other helpers' Borland.Vcl classes that core's callers (part 066)
// need to compile and run (TObjectList, TStringList: classes helper; TImage: vcl helper).
using System;
using System.Collections.Generic;

namespace Borland.Vcl
{
  public enum TListAssignOp { laCopy, laAnd, laOr, laXor, laSrcUnique, laDestUnique }
  public class TObjectList : IDisposable
  {
    readonly List<object> items = new List<object>();
    public bool OwnsObjects = true;
    public int Count => items.Count;
    public object this[int i] { get => items[i]; set => items[i] = value; }
    public int Add(object o) { items.Add(o); return items.Count - 1; }
    public void Delete(int i) { var o = items[i]; items.RemoveAt(i); if (OwnsObjects) (o as IDisposable)?.Dispose(); }
    public void Clear() { if (OwnsObjects) foreach (var o in items) (o as IDisposable)?.Dispose(); items.Clear(); }
    public void Assign(TObjectList src, TListAssignOp op, TObjectList src2) { items.Clear(); items.AddRange(src.items); }
    public void Free() => Dispose();
    public void Dispose() => Clear();
  }
  public class TStringList
  {
    public readonly List<string> Items = new List<string>();
    public int Count => Items.Count;
    public int Add(string s) { Items.Add(s); return Items.Count - 1; }
    public string get_Strings(int i) => Items[i];
  }
  public class TImage { }
}
namespace Borland.Vcl.Units
{
  public static class Classes { }
  public static class Contnrs { }
  public static class Graphics { }
  public static class Controls { }
  public static class ExtCtrls { }
}
