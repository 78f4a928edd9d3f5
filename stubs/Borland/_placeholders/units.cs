// placeholder, replaced at merge: the least of the Borland runtime that src/ of the units branch needs to compile.
using System;
using System.Collections;

namespace Borland.Delphi
{
  public class TClass { public RuntimeTypeHandle FInstanceTypeHandle; public TClass FClassParent; }
  public class __na21253d601aa31a4612b438b : TClass { }
}

namespace Borland.Vcl
{
  public enum TDuplicates { dupIgnore, dupAccept, dupError }
  public enum TListNotification { lnAdded, lnExtracted, lnDeleted }
  public delegate int TListSortCompare(object Item1, object Item2);
  public class TList : IEnumerable
  {
    readonly ArrayList FList = new ArrayList();
    public int Count => FList.Count;
    public object get_Items(int Index) => FList[Index];
    public int Add(object Item) { int i = FList.Add(Item); Notify(Item, TListNotification.lnAdded); return i; }
    public void Insert(int Index, object Item) { FList.Insert(Index, Item); Notify(Item, TListNotification.lnAdded); }
    public virtual void Delete(int Index) { var o = FList[Index]; FList.RemoveAt(Index); Notify(o, TListNotification.lnDeleted); }
    public int IndexOf(object Item) => FList.IndexOf(Item);
    public int Remove(object Item) { int i = IndexOf(Item); if (i >= 0) Delete(i); return i; }
    public virtual void Clear() { while (Count > 0) Delete(Count - 1); }
    public void Sort(TListSortCompare Compare) { var a = FList.ToArray(); Array.Sort(a, Comparer.Create(Compare)); FList.Clear(); FList.AddRange(a); }
    protected virtual void Notify(object Ptr, TListNotification Action) { }
    public IEnumerator GetEnumerator() => FList.GetEnumerator();
    public void Free() => Clear();
    class Comparer : IComparer { TListSortCompare c; public static Comparer Create(TListSortCompare c) => new Comparer { c = c }; public int Compare(object a, object b) => c(a, b); }
  }
  public class TObjectList : TList { public TObjectList() { OwnsObjects = true; } public bool OwnsObjects { get; set; } }
}

namespace Borland.Delphi
{
  public struct TDateTime
  {
    public double Value;
    public static implicit operator TDateTime(double d) => new TDateTime { Value = d };
    public static implicit operator double(TDateTime d) => d.Value;
    public static implicit operator TDateTime(DateTime d) => new TDateTime { Value = d.ToOADate() };
    public static implicit operator DateTime(TDateTime d) => DateTime.FromOADate(d.Value);
  }
}

namespace Borland.Vcl
{
  public abstract class TStrings { public abstract int Add(string S); }
  public class TControl { public int Left { get; set; } public int Top { get; set; } public int Width { get; set; } public int Height { get; set; } }
  public class TCustomForm : TControl { }
}

namespace Borland.Vcl
{
  public enum TCursor : short { crDefault = 0, crHourGlass = -11 }
  public class TScreen { public TCursor Cursor; }
}
namespace Borland.Vcl.Units
{
  public static class Forms { public static readonly TScreen Screen = new TScreen(); }
}
