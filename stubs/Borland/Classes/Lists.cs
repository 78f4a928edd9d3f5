// Stand-in for VCL.NET's Classes and Contnrs units (Borland.Vcl): TList, TObjectList, TComponentList,
// TInterfaceList, TStack/TQueue and their object forms, on System.Collections.ArrayList.
using System;
using System.Collections;
using System.ComponentModel;

namespace Borland.Vcl
{
  public enum TListNotification { lnAdded, lnExtracted, lnDeleted }
  public enum TListAssignOp { laCopy, laAnd, laOr, laXor, laSrcUnique, laDestUnique }
  public delegate int TListSortCompare(object Item1, object Item2);

  public class TList : IEnumerable, IDisposable
  {
    internal readonly ArrayList FList = new ArrayList();
    public TList() { }
    public int Count { get => FList.Count; set => SetCount(value); }
    public int Capacity { get => FList.Capacity; set => FList.Capacity = System.Math.Max(value, FList.Count); }
    public object this[int Index] { get => Get(Index); set => Put(Index, value); }
    public object[] List => FList.ToArray();
    public int GetCount() => FList.Count;
    public void SetCount(int NewCount) { while (FList.Count < NewCount) FList.Add(null); while (FList.Count > NewCount) Delete(FList.Count - 1); }
    public object Get(int Index) { CheckIndex(Index); return FList[Index]; }
    public object get_Items(int Index) => Get(Index);
    public void Put(int Index, object Item)
    {
      CheckIndex(Index);
      var old = FList[Index];
      if (old == Item) return;
      FList[Index] = Item;
      if (old != null) Notify(old, TListNotification.lnDeleted);
      if (Item != null) Notify(Item, TListNotification.lnAdded);
    }
    public void set_Items(int Index, object Item) => Put(Index, Item);
    protected void CheckIndex(int Index) { if (Index < 0 || Index >= FList.Count) throw new EListError(string.Format("List index out of bounds ({0})", Index)); }
    public int Add(object Item) { int i = FList.Add(Item); if (Item != null) Notify(Item, TListNotification.lnAdded); return i; }
    public void Insert(int Index, object Item) { if (Index < 0 || Index > FList.Count) CheckIndex(Index); FList.Insert(Index, Item); if (Item != null) Notify(Item, TListNotification.lnAdded); }
    public virtual void Delete(int Index) { CheckIndex(Index); var o = FList[Index]; FList.RemoveAt(Index); if (o != null) Notify(o, TListNotification.lnDeleted); }
    public int Remove(object Item) { int i = IndexOf(Item); if (i >= 0) Delete(i); return i; }
    public object Extract(object Item) { int i = IndexOf(Item); if (i < 0) return null; FList.RemoveAt(i); Notify(Item, TListNotification.lnExtracted); return Item; }
    public int IndexOf(object Item) { for (int i = 0; i < FList.Count; i++) if (FList[i] == Item || (FList[i] != null && FList[i].Equals(Item))) return i; return -1; }
    public virtual void Clear() { while (FList.Count > 0) Delete(FList.Count - 1); FList.Capacity = 0; }
    public object First() => Get(0);
    public object Last() => Get(FList.Count - 1);
    public void Exchange(int Index1, int Index2) { CheckIndex(Index1); CheckIndex(Index2); var t = FList[Index1]; FList[Index1] = FList[Index2]; FList[Index2] = t; }
    public void Move(int CurIndex, int NewIndex) { if (CurIndex == NewIndex) return; CheckIndex(NewIndex); var o = Get(CurIndex); FList.RemoveAt(CurIndex); FList.Insert(NewIndex, o); }
    public TList Expand() => this;
    public void Pack() { for (int i = FList.Count - 1; i >= 0; i--) if (FList[i] == null) FList.RemoveAt(i); }
    public void Sort(TListSortCompare Compare) { QuickSort(FList, 0, FList.Count - 1, Compare); }
    internal static void QuickSort(IList a, int l, int r, TListSortCompare cmp)
    {
      // Delphi's quick sort, so equal items end where the original code expects them
      while (l < r)
      {
        int i = l, j = r; var p = a[(l + r) >> 1];
        while (i <= j)
        {
          while (cmp(a[i], p) < 0) i++;
          while (cmp(a[j], p) > 0) j--;
          if (i <= j) { if (i != j) { var t = a[i]; a[i] = a[j]; a[j] = t; } i++; j--; }
        }
        if (l < j) QuickSort(a, l, j, cmp);
        l = i;
      }
    }
    /// <summary>Delphi's TList.Assign: copy, or set operations of this list with ListA (or of ListA and ListB).</summary>
    public void Assign(TList ListA, TListAssignOp AOperator = TListAssignOp.laCopy, TList ListB = null)
    {
      TList src = ListA;
      if (ListB != null) { Assign(ListA); src = ListB; }
      switch (AOperator)
      {
        case TListAssignOp.laCopy: if (ListB == null) { Clear(); Capacity = src.Capacity; } for (int i = 0; i < src.Count; i++) Add(src.FList[i]); break;
        case TListAssignOp.laAnd: for (int i = Count - 1; i >= 0; i--) if (src.IndexOf(FList[i]) < 0) Delete(i); break;
        case TListAssignOp.laOr: for (int i = 0; i < src.Count; i++) if (IndexOf(src.FList[i]) < 0) Add(src.FList[i]); break;
        case TListAssignOp.laXor:
          var tmp = new ArrayList();
          for (int i = 0; i < src.Count; i++) if (IndexOf(src.FList[i]) < 0) tmp.Add(src.FList[i]);
          for (int i = Count - 1; i >= 0; i--) if (src.IndexOf(FList[i]) >= 0) Delete(i);
          foreach (var o in tmp) Add(o);
          break;
        case TListAssignOp.laSrcUnique: for (int i = Count - 1; i >= 0; i--) if (src.IndexOf(FList[i]) >= 0) Delete(i); break;
        case TListAssignOp.laDestUnique:
          var keep = new ArrayList(); for (int i = 0; i < src.Count; i++) if (IndexOf(src.FList[i]) < 0) keep.Add(src.FList[i]);
          Clear(); foreach (var o in keep) Add(o);
          break;
      }
    }
    protected virtual void Notify(object Ptr, TListNotification Action) { }
    public Enumerator GetEnumerator() => new Enumerator(this);
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    /// <summary>TListEnumerator: walks the items by index (callers call MoveNext/get_Current and Free it).</summary>
    public class Enumerator : IEnumerator
    {
      readonly TList FOwner; int FIndex = -1;
      public Enumerator(TList AList) { FOwner = AList; }
      public bool MoveNext() => ++FIndex < FOwner.Count;
      public object Current => FOwner[FIndex];
      public void Reset() => FIndex = -1;
      public void Free() { }
    }
    public virtual void Dispose() => Clear();
    protected internal bool Disposed_; public virtual void Destroy() => Clear();
  }

  public class EListError : Exception { public EListError(string Msg) : base(Msg) { } }

  public class TObjectList : TList
  {
    public TObjectList() { OwnsObjects = true; }
    public TObjectList(bool AOwnsObjects) { OwnsObjects = AOwnsObjects; }
    /// <summary>TObjectList's class reference as some decompiled halves name it (_Class, with Instance and Create).</summary>
    public class _Class : __nbc038c68219c841419d8eb42 { public static _Class Instance = new _Class(); public virtual object Create() => System.Activator.CreateInstance(InstanceType); }
    /// <summary>TObjectList's metaclass, which the metaclasses of its descendants derive from.</summary>
    public class __nbc038c68219c841419d8eb42 : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public __nbc038c68219c841419d8eb42() { FInstanceTypeHandle = typeof(TObjectList).TypeHandle; }
      public static new readonly __nbc038c68219c841419d8eb42 __nb235c1e93c71e7796b98d39c = new __nbc038c68219c841419d8eb42();
    }
    public bool OwnsObjects { get; set; }
    public new object this[int Index] { get => Get(Index); set => Put(Index, value); }
    protected override void Notify(object Ptr, TListNotification Action)
    {
      if (OwnsObjects && Action == TListNotification.lnDeleted) (Ptr as IDisposable)?.Dispose();
    }
    public int FindInstanceOf(Type AClass, bool AExact = true, int AStartAt = 0)
    {
      for (int i = AStartAt; i < Count; i++)
      {
        var o = FList[i];
        if (o != null && (AExact ? o.GetType() == AClass : AClass.IsInstanceOfType(o))) return i;
      }
      return -1;
    }
  }

  public class TComponentList : TObjectList
  {
    public TComponentList() { }
    public TComponentList(bool AOwnsObjects) : base(AOwnsObjects) { }
    public new Component this[int Index] { get => (Component)Get(Index); set => Put(Index, value); }
    protected override void Notify(object Ptr, TListNotification Action)
    {
      base.Notify(Ptr, Action);
      if (Action == TListNotification.lnAdded) ((Component)Ptr).Disposed += Disposed;
      else ((Component)Ptr).Disposed -= Disposed;
    }
    void Disposed(object Sender, EventArgs e) { int i = IndexOf(Sender); if (i >= 0) { FList.RemoveAt(i); ((Component)Sender).Disposed -= Disposed; } }
  }

  public interface IInterfaceList
  {
    object Get(int Index); int GetCount(); void Put(int Index, object Item); void Clear(); void Delete(int Index);
    int IndexOf(object Item); int Add(object Item); void Insert(int Index, object Item); int Remove(object Item);
    object First(); object Last(); void Exchange(int Index1, int Index2); void Lock(); void Unlock();
    int Count { get; } object this[int Index] { get; set; }
  }
  public class TInterfaceList : IInterfaceList, IEnumerable
  {
    readonly TList FList = new TList();
    public object Get(int Index) => FList.Get(Index);
    public object get_Items(int Index) => FList.Get(Index);
    public int GetCount() => FList.Count;
    public void Put(int Index, object Item) => FList.Put(Index, Item);
    public void Clear() => FList.Clear();
    public void Delete(int Index) => FList.Delete(Index);
    public int IndexOf(object Item) => FList.IndexOf(Item);
    public int Add(object Item) => FList.Add(Item);
    public void Insert(int Index, object Item) => FList.Insert(Index, Item);
    public int Remove(object Item) => FList.Remove(Item);
    public object First() => FList.First();
    public object Last() => FList.Last();
    public void Exchange(int Index1, int Index2) => FList.Exchange(Index1, Index2);
    public void Lock() => System.Threading.Monitor.Enter(FList);
    public void Unlock() => System.Threading.Monitor.Exit(FList);
    public int Count => FList.Count;
    public object this[int Index] { get => Get(Index); set => Put(Index, value); }
    public IEnumerator GetEnumerator() => FList.GetEnumerator();
  }

  /// <summary>TStack/TQueue (Contnrs): Push adds, Pop/Peek take from the top (stack) or front (queue).</summary>
  public abstract class TOrderedList
  {
    protected internal readonly TList FList = new TList();
    public int Count() => FList.Count;
    public bool AtLeast(int ACount) => FList.Count >= ACount;
    public object Push(object AItem) { PushItem(AItem); return AItem; }
    public object Pop() { if (FList.Count == 0) return null; int i = PeekIndex(); var o = FList[i]; FList.Delete(i); return o; }
    public object Peek() => FList.Count == 0 ? null : FList[PeekIndex()];
    protected virtual void PushItem(object AItem) => FList.Add(AItem);
    protected abstract int PeekIndex();
  }
  public class TStack : TOrderedList { protected override int PeekIndex() => FList.Count - 1; }
  public class TQueue : TOrderedList { protected override int PeekIndex() => 0; }
  public class TObjectStack : TStack { }
  public class TObjectQueue : TQueue { }
}

namespace Borland.Vcl.Contnrs { internal static class __Marker { } }
