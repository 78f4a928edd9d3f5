// RowUnit: the row tree that the account row managers (069), the XBRL presentation tree (023), the tree grid model
// (015) and the planning unit (001) build on. Written from its callers: a manager owns a Root row; rows have a parent
// and ordered children; rows are added, inserted, moved and deleted, and the manager is told of each change.
// TCustomRow / TCustomRowManager hold the tree; TRow / TRowManager publish it with their own types (callers cast
// a TRow to TCustomRow, and the tree grid's nodes derive from TCustomRow directly).
using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace RowUnit
{
  public enum TRowCommand { rcAdd, rcDelete, rcMove, rcDeleting }
  public enum TRMAttachMode { amBefore, amAfter, amChild }

  [TUnitName("RowUnit")]
  public partial class TCustomRow : IDisposable
  {
    internal TCustomRowManager FRowManager;
    internal TCustomRow FParent;
    internal readonly List<TCustomRow> FChildren = new List<TCustomRow>();
    protected bool Disposed_;

    public TCustomRow(TCustomRowManager aRowManager) { FRowManager = aRowManager; }

    public TCustomRowManager RowManager => FRowManager;
    public TCustomRow Parent => FParent;
    public int ChildCount => FChildren.Count;
    public TCustomRow get_Children(int Index) => FChildren[Index];
    public TCustomRow this[int Index] => FChildren[Index];
    public int ListIndex => FParent == null ? -1 : FParent.FChildren.IndexOf(this);
    public int Level { get { int l = -1; for (var p = FParent; p != null; p = p.FParent) l++; return l; } }
    public bool HasChildren() => FChildren.Count > 0;
    public TCustomRow GetNextRow() => FRowManager.GetNextRow(this);
    public TCustomRow GetPrevRow() => FRowManager.GetPrevRow(this);
    /// <summary>True when this row is aRow's parent, grandparent... (not aRow itself).</summary>
    public bool IsParentTo(TCustomRow aRow) { for (var p = aRow?.FParent; p != null; p = p.FParent) if (p == this) return true; return false; }
    public TCustomRow NextSibling()
    {
      if (FParent == null) return null;
      int i = ListIndex + 1;
      return i < FParent.FChildren.Count ? FParent.FChildren[i] : null;
    }
    public TCustomRow PrevSibling() { int i = ListIndex - 1; return i >= 0 ? FParent.FChildren[i] : null; }
    public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
    public static string ClassName(TClass aClass) => TObjectHelper.ClassName(aClass);
    public class MetaClass : __na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TCustomRow).TypeHandle; } }

    /// <summary>Puts aRow at position Index among the children (detaching it from where it was).</summary>
    public void InsertChild(int Index, TCustomRow aRow)
    {
      aRow.Detach();
      if (Index < 0 || Index > FChildren.Count) Index = FChildren.Count;
      FChildren.Insert(Index, aRow);
      aRow.FParent = this;
      FRowManager?.Notify(TRowCommand.rcAdd, aRow);
    }
    public void AddChild(TCustomRow aRow) => InsertChild(FChildren.Count, aRow);
    public void AddChildFirst(TCustomRow aRow) => InsertChild(0, aRow);
    /// <summary>True when the row sits under another row (not directly under the invisible root).</summary>
    public bool HasParentRow() => FParent != null && FParent.FParent != null;
    public void InsertBefore(TCustomRow aRow) => FParent.InsertChild(ListIndex, aRow);
    public void InsertAfter(TCustomRow aRow) { if (aRow == this) return; aRow.Detach(); FParent.InsertChild(ListIndex + 1, aRow); }

    /// <summary>Moves this row before, after or under aDest.</summary>
    public void MoveTo(TCustomRow aDest, TRMAttachMode aAttachMode)
    {
      if (aDest == this) return;
      for (var p = aDest; p != null; p = p.FParent) if (p == this) return;
      switch (aAttachMode)
      {
        case TRMAttachMode.amBefore: Detach(); aDest.InsertBefore(this); break;
        case TRMAttachMode.amAfter: Detach(); aDest.InsertAfter(this); break;
        default: aDest.AddChild(this); break;
      }
    }

    internal void Detach()
    {
      if (FParent == null) return;
      FParent.FChildren.Remove(this);
      FParent = null;
    }

    public void DeleteChildren() { while (FChildren.Count > 0) FChildren[FChildren.Count - 1].Delete(); }
    /// <summary>Removes the row (and its children) from the tree and frees it.</summary>
    public void Delete() => Destroy();

    public virtual void Destroy()
    {
      if (Disposed_) return;
      DeleteChildren();
      FRowManager?.Notify(TRowCommand.rcDelete, this);
      Detach();
      Disposed_ = true;
    }
    public void Dispose() => Destroy();
  }

  [TUnitName("RowUnit")]
  public class TRow : TCustomRow
  {
    public TRow(TCustomRowManager aRowManager) : base(aRowManager) { }
    public new TRowManager RowManager => FRowManager as TRowManager;
    public new TRow Parent => FParent as TRow;
    public new TRow get_Children(int Index) => (TRow)FChildren[Index];
    public new TRow this[int Index] => (TRow)FChildren[Index];
    public new TRow GetNextRow() => (TRow)base.GetNextRow();
    public new TRow GetPrevRow() => (TRow)base.GetPrevRow();
    public new TRow NextSibling() => (TRow)base.NextSibling();
    public new TRow PrevSibling() => (TRow)base.PrevSibling();
  }

  [TUnitName("RowUnit")]
  public partial class TCustomRowManager : IDisposable
  {
    internal TCustomRow FRoot;
    protected bool Disposed_;

    /// <summary>The invisible top row; created on first use by DoCreateRoot.</summary>
    public TCustomRow Root { get { if (FRoot == null) FRoot = DoCreateRoot(); return FRoot; } }
    public bool RootExists => FRoot != null;

    protected internal virtual TCustomRow DoCreateRoot() => new TCustomRow(this);
    /// <summary>A row about to be deleted comes as rcDeleting (it is still in the tree).</summary>
    internal virtual void Notify(TRowCommand Command, TCustomRow aRow) => RowChanged(Command == TRowCommand.rcDelete ? TRowCommand.rcDeleting : Command, aRow);
    protected internal virtual void RowChanged(TRowCommand Command, TCustomRow aRow) { }

    /// <summary>Depth-first pre-order walk below Root: null gives the first row, the last row gives null.</summary>
    public TCustomRow GetNextRow(TCustomRow aRow)
    {
      if (aRow == null) return FRoot == null || FRoot.FChildren.Count == 0 ? null : FRoot.FChildren[0];
      if (aRow.FChildren.Count > 0) return aRow.FChildren[0];
      for (var r = aRow; r != null && r != FRoot; r = r.FParent)
      {
        var s = r.NextSibling();
        if (s != null) return s;
      }
      return null;
    }

    /// <summary>The walk of GetNextRow backwards: null gives the last row.</summary>
    public TCustomRow GetPrevRow(TCustomRow aRow)
    {
      TCustomRow r;
      if (aRow == null) r = FRoot;
      else
      {
        var p = aRow.PrevSibling();
        if (p == null) return aRow.FParent == FRoot ? null : aRow.FParent;
        r = p;
        if (r.FChildren.Count == 0) return r;
      }
      if (r == null || r.FChildren.Count == 0) return null;
      while (r.FChildren.Count > 0) r = r.FChildren[r.FChildren.Count - 1];
      return r;
    }

    /// <summary>Orders the children of every row below Root by Compare (a stable sort, level by level).</summary>
    public void SortChildren(Borland.Vcl.TListSortCompare Compare) { if (FRoot != null) SortRows(FRoot, Compare); }
    static void SortRows(TCustomRow aRow, Borland.Vcl.TListSortCompare Compare)
    {
      var sorted = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(aRow.FChildren, r => r, Comparer<TCustomRow>.Create((a, b) => Compare(a, b))));
      aRow.FChildren.Clear(); aRow.FChildren.AddRange(sorted);
      foreach (var c in sorted) SortRows(c, Compare);
    }

    public void DeleteRoot()
    {
      if (FRoot == null) return;
      var r = FRoot;
      r.Destroy();
      FRoot = null;
    }

    public virtual void Destroy()
    {
      if (Disposed_) return;
      DeleteRoot();
      Disposed_ = true;
    }
    public void Free() => Destroy();
    public void Dispose() => Destroy();
  }

  [TUnitName("RowUnit")]
  public abstract class TRowManager : TCustomRowManager
  {
    protected TRowManager() { }
    public new TRow Root => (TRow)base.Root;
    protected internal sealed override TCustomRow DoCreateRoot() => CreateRoot();
    protected internal virtual TRow CreateRoot() => new TRow(this);
    internal override void Notify(TRowCommand Command, TCustomRow aRow) => RowChanged(Command, (TRow)aRow);
    /// <summary>Told of every row added to or deleted from the tree.</summary>
    protected internal virtual void RowChanged(TRowCommand Command, TRow aRow) { }
    public TRow GetNextRow(TRow aRow) => (TRow)base.GetNextRow(aRow);
    public TRow GetPrevRow(TRow aRow) => (TRow)base.GetPrevRow(aRow);
  }
}

namespace RowUnit.Units
{
  [TUnitName("RowUnit")]
  public static class RowUnit { static RowUnit() { } }
}
