// SortedInterfaceListUnit: an interface list kept in the order of its Compare event (CurrentItem against SearchKey);
// while Sorted, Add inserts in order and Search finds by binary search, else Add appends and Search walks the list.
using System.Collections.Generic;
using Borland.Vcl;

namespace SortedInterfaceListUnit
{
  public delegate int TInterfaceListSortCompare(object CurrentItem, object SearchKey);

  public interface ISortedInterfaceList : IInterfaceList
  {
    TInterfaceListSortCompare Compare { get; set; }
    bool Sorted { get; set; }
    bool Search(object SearchKey, ref int Index);
    void Sort();
    void Free();
    object get_Items(int Index);
  }

  public class TSortedInterfaceList : TInterfaceList, ISortedInterfaceList
  {
    bool FSorted;
    public TInterfaceListSortCompare Compare { get; set; }
    /// <summary>While Sorted, what Add does with an item equal to one in the list (dupIgnore: keeps the one there).</summary>
    public TDuplicates Duplicates { get; set; } = TDuplicates.dupAccept;

    /// <summary>Setting Sorted sorts the list by Compare.</summary>
    public bool Sorted { get => FSorted; set { if (value && !FSorted) Sort(); FSorted = value; } }

    public object get_Items(int Index) => Get(Index);
    void ISortedInterfaceList.Free() => Clear();

    int Cmp(object Item, object Key) => Compare != null ? Compare(Item, Key) : (ReferenceEquals(Item, Key) ? 0 : 1);

    /// <summary>True when an item equal to SearchKey is found; Index is its place, or where SearchKey belongs.</summary>
    public bool Search(object SearchKey, ref int Index)
    {
      if (!FSorted || Compare == null)
      {
        for (Index = 0; Index < Count; Index++) if (Cmp(Get(Index), SearchKey) == 0) return true;
        return false;
      }
      int l = 0, h = Count - 1; bool found = false;
      while (l <= h)
      {
        int i = (l + h) >> 1, c = Compare(Get(i), SearchKey);
        if (c < 0) l = i + 1; else { h = i - 1; if (c == 0) found = true; }
      }
      Index = l;
      return found;
    }

    public new int Add(object Item)
    {
      if (!FSorted || Compare == null) return base.Add(Item);
      int i = 0;
      if (Search(Item, ref i) && Duplicates != TDuplicates.dupAccept)
      { if (Duplicates == TDuplicates.dupIgnore) return i; throw new EListError("List does not allow duplicates"); }
      while (i < Count && Compare(Get(i), Item) == 0) i++;
      Insert(i, Item);
      return i;
    }
    int IInterfaceList.Add(object Item) => Add(Item);

    public void Sort()
    {
      if (Compare == null) return;
      var items = new List<object>();
      for (int i = 0; i < Count; i++) items.Add(Get(i));
      var sorted = new List<object>();
      foreach (var o in items) { int j = sorted.Count; while (j > 0 && Compare(sorted[j - 1], o) > 0) j--; sorted.Insert(j, o); }
      for (int i = 0; i < sorted.Count; i++) Put(i, sorted[i]);
    }
  }

  namespace Units { public static class SortedInterfaceListUnit { } }
}
