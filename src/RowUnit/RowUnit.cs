// RowUnit: the row tree that the account row managers (069), the XBRL presentation tree (023) and the
// planning unit (001) build on. Written from its callers: a manager owns a Root row; rows have a parent and
// ordered children; rows are added, inserted, moved and deleted, and the manager is told of each change.
using System;
using System.Collections.Generic;
using Borland.Delphi;

namespace RowUnit
{
  public enum TRowCommand { rcAdd, rcDelete, rcMove, rcDeleting }
  public enum TRMAttachMode { amBefore, amAfter, amChild }

  [TUnitName("RowUnit")]
  public class TRow : IDisposable
  {
    internal TRowManager FRowManager;
    internal TRow FParent;
    internal readonly List<TRow> FChildren = new List<TRow>();
    protected bool Disposed_;

    public TRow(TRowManager aRowManager) { FRowManager = aRowManager; }

    public TRowManager RowManager => FRowManager;
    public TRow Parent => FParent;
    public int ChildCount => FChildren.Count;
    public TRow get_Children(int Index) => FChildren[Index];
    public TRow this[int Index] => FChildren[Index];
    public int ListIndex => FParent == null ? -1 : FParent.FChildren.IndexOf(this);
    public int Level { get { int l = -1; for (var p = FParent; p != null; p = p.FParent) l++; return l; } }
    public bool HasChildren() => FChildren.Count > 0;
    public TRow GetNextRow() => FRowManager.GetNextRow(this);
    public TRow GetPrevRow() => FRowManager.GetPrevRow(this);
    /// <summary>True when this row is aRow's parent, grandparent... (not aRow itself).</summary>
    public bool IsParentTo(TRow aRow) { for (var p = aRow?.FParent; p != null; p = p.FParent) if (p == this) return true; return false; }
    public TRow NextSibling()
    {
      if (FParent == null) return null;
      int i = ListIndex + 1;
      return i < FParent.FChildren.Count ? FParent.FChildren[i] : null;
    }
    public TRow PrevSibling() { int i = ListIndex - 1; return i >= 0 ? FParent.FChildren[i] : null; }

    /// <summary>Puts aRow at position Index among the children (detaching it from where it was).</summary>
    public void InsertChild(int Index, TRow aRow)
    {
      aRow.Detach();
      if (Index < 0 || Index > FChildren.Count) Index = FChildren.Count;
      FChildren.Insert(Index, aRow);
      aRow.FParent = this;
      FRowManager?.RowChanged(TRowCommand.rcAdd, aRow);
    }
    public void AddChild(TRow aRow) => InsertChild(FChildren.Count, aRow);
    public void InsertBefore(TRow aRow) => FParent.InsertChild(ListIndex, aRow);
    public void InsertAfter(TRow aRow) { if (aRow == this) return; aRow.Detach(); FParent.InsertChild(ListIndex + 1, aRow); }

    /// <summary>Moves this row before, after or under aDest.</summary>
    public void MoveTo(TRow aDest, TRMAttachMode aAttachMode)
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
      FRowManager?.RowChanged(TRowCommand.rcDelete, this);
      Detach();
      Disposed_ = true;
    }
    public void Free() => Destroy();
    public void Dispose() => Destroy();
  }

  [TUnitName("RowUnit")]
  public abstract class TRowManager : IDisposable
  {
    internal TRow FRoot;
    protected bool Disposed_;

    protected TRowManager() { }

    /// <summary>The invisible top row; created on first use by CreateRoot.</summary>
    public TRow Root { get { if (FRoot == null) FRoot = CreateRoot(); return FRoot; } }
    public bool RootExists => FRoot != null;

    protected internal virtual TRow CreateRoot() => new TRow(this);
    /// <summary>Told of every row added to or deleted from the tree.</summary>
    protected internal virtual void RowChanged(TRowCommand Command, TRow aRow) { }

    /// <summary>Depth-first pre-order walk below Root: null gives the first row, the last row gives null.</summary>
    public TRow GetNextRow(TRow aRow)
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
    public TRow GetPrevRow(TRow aRow)
    {
      TRow r;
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
    static void SortRows(TRow aRow, Borland.Vcl.TListSortCompare Compare)
    {
      var sorted = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(aRow.FChildren, r => r, Comparer<TRow>.Create((a, b) => Compare(a, b))));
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
}

namespace RowUnit.Units
{
  [TUnitName("RowUnit")]
  public static class RowUnit { static RowUnit() { } }
}
