// Stand-in for VCL.NET's ComCtrls unit (Borland.Vcl.ComCtrls): TPageControl/TTabSheet, TTreeView/TTreeNode(s),
// TListView/TListItem(s)/TListColumn(s), TProgressBar, TStatusBar, TToolBar/TToolButton, TRichEdit,
// TDateTimePicker, TUpDown, TTrackBar, TTabControl, THeaderControl, TMonthCalendar. Plain: they keep
// pages, nodes, items and positions; nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl.ComCtrls { internal static class ComCtrlsUnitMarker { } }
namespace Borland.Vcl.Comctrls { internal static class ComctrlsUnitMarker { } }

namespace Borland.Vcl
{
  public enum TTabStyle { tsTabs, tsButtons, tsFlatButtons }
  public enum TTabPosition { tpTop, tpBottom, tpLeft, tpRight }
  public enum TViewStyle { vsIcon, vsSmallIcon, vsList, vsReport }
  public enum TItemState { isNone, isCut, isDropHilited, isFocused, isSelected, isActivating }
  public enum TItemFind { ifData, ifPartialString, ifExactString, ifNearest }
  public enum TSearchDirection { sdLeft, sdRight, sdAbove, sdBelow, sdAll }
  public enum TListColumnKind { lckNone }
  public enum TNodeAttachMode { naAdd, naAddFirst, naAddChild, naAddChildFirst, naInsert }
  public enum THitTest { htAbove, htBelow, htNowhere, htOnItem, htOnButton, htOnIcon, htOnIndent, htOnLabel, htOnRight, htOnStateIcon, htToLeft, htToRight }
  [Flags] public enum THitTests { None = 0, htAbove = 1, htBelow = 2, htNowhere = 4, htOnItem = 8, htOnButton = 16, htOnIcon = 32, htOnIndent = 64, htOnLabel = 128, htOnRight = 256, htOnStateIcon = 512, htToLeft = 1024, htToRight = 2048 }
  public enum TDateTimeKind { dtkDate, dtkTime }
  public enum TDTDateFormat { dfShort, dfLong }
  public enum TDTCalAlignment { dtaLeft, dtaRight }
  public enum TDTDateMode { dmComboBox, dmUpDown }
  public enum TProgressBarOrientation { pbHorizontal, pbVertical }
  public enum TTrackBarOrientation { trHorizontal, trVertical }
  public enum TUDOrientation { udHorizontal, udVertical }
  public enum TUDBtnType { btNext, btPrev }
  public enum TUpDownDirection { updNone, updUp, updDown }
  public enum TStatusPanelStyle { psText, psOwnerDraw }
  public delegate void TTabChangingEvent(object Sender, ref bool AllowChange);
  public delegate void TTVChangedEvent(object Sender, TTreeNode Node);
  public delegate void TTVChangingEvent(object Sender, TTreeNode Node, ref bool AllowChange);
  public delegate void TTVExpandingEvent(object Sender, TTreeNode Node, ref bool AllowExpansion);
  public delegate void TTVEditedEvent(object Sender, TTreeNode Node, ref string S);
  public delegate void TTVCompareEvent(object Sender, TTreeNode Node1, TTreeNode Node2, int Data, ref int Compare);
  /// <summary>VCL's OnCreateNodeClass: the handler names the node class the tree view makes its nodes of.</summary>
  public delegate void TTVCreateNodeClassEvent(TCustomTreeView Sender, ref TTreeNode.MetaTTreeNode NodeClass);
  public delegate void TLVChangeEvent(object Sender, TListItem Item, TItemChange Change);
  public delegate void TLVSelectItemEvent(object Sender, TListItem Item, bool Selected);
  public delegate void TLVColumnClickEvent(object Sender, TListColumn Column);
  public delegate void TLVCompareEvent(object Sender, TListItem Item1, TListItem Item2, int Data, ref int Compare);
  public delegate void TLVNotifyEvent(object Sender, TListItem Item);
  public delegate void TLVOwnerDataEvent(object Sender, TListItem Item);
  public delegate void TLVCreateItemClassEvent(TCustomListView Sender, ref TListItem.MetaClass ItemClass);
  public delegate void TUDClickEvent(object Sender, TUDBtnType Button);
  public delegate void TUDChangingEvent(object Sender, ref bool AllowChange);
  [Flags] public enum TCustomDrawState { None = 0, cdsSelected = 1, cdsGrayed = 2, cdsDisabled = 4, cdsChecked = 8, cdsFocused = 16, cdsDefault = 32, cdsHot = 64, cdsMarked = 128, cdsIndeterminate = 256 }
  public enum TCustomDrawStage { cdPrePaint, cdPostPaint, cdPreErase, cdPostErase, cdsPrePaint = cdPrePaint }
  public enum TItemChange { ctText, ctImage, ctState }

  public class TTabSheet : TWinControl
  {
    public new class __n25a50bfd01e7b8d8d1a04b56 : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __n25a50bfd01e7b8d8d1a04b56 __nb235c1e93c71e7796b98d39c = new __n25a50bfd01e7b8d8d1a04b56();
      public __n25a50bfd01e7b8d8d1a04b56() { FInstanceTypeHandle = typeof(TTabSheet).TypeHandle; }
    }
    TPageControl FPageControl;
    public TTabSheet(Component AOwner) : base(AOwner) { }
    public bool TabVisible = true, Highlighted; public int ImageIndex = -1;
    public TPageControl PageControl { get { return FPageControl; } set { if (FPageControl == value) return; if (FPageControl != null) FPageControl.RemovePage(this); FPageControl = value; if (value != null) { value.FPages.Add(this); Parent = value; } } }
    public int PageIndex { get { return FPageControl == null ? -1 : FPageControl.FPages.IndexOf(this); } set { var p = FPageControl; if (p == null) return; p.FPages.Remove(this); p.FPages.Insert(System.Math.Min(value, p.FPages.Count), this); } }
    public int TabIndex { get { if (!TabVisible || FPageControl == null) return -1; int n = 0; foreach (var s in FPageControl.FPages) { if (s == this) return n; if (s.TabVisible) n++; } return -1; } }
    public TNotifyEvent OnShow { get; set; }
    public TNotifyEvent OnHide { get; set; }
    protected internal override void SetParent(TWinControl AParent) { base.SetParent(AParent); if (AParent is TPageControl pc && FPageControl != pc) PageControl = pc; }
    /// <summary>A freed sheet leaves its page control, as VCL's does.</summary>
    public override void Destroy() { PageControl = null; base.Destroy(); }
  }

  /// <summary>Pages: setting ActivePage by code fires no OnChange (as in VCL); SelectNextPage does.</summary>
  public class TPageControl : TWinControl
  {
    public new class __ne75938d8f0337acbf550edc5 : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __ne75938d8f0337acbf550edc5 __nb235c1e93c71e7796b98d39c = new __ne75938d8f0337acbf550edc5();
      public __ne75938d8f0337acbf550edc5() { FInstanceTypeHandle = typeof(TPageControl).TypeHandle; }
    }
    internal readonly List<TTabSheet> FPages = new List<TTabSheet>(); TTabSheet FActive;
    public TPageControl(Component AOwner) : base(AOwner) { }
    public TTabStyle Style; public TTabPosition TabPosition; public int TabHeight, TabWidth; public bool MultiLine, HotTrack;
    public TImageList Images;
    public int PageCount { get { return FPages.Count; } }
    public TTabSheet get_Pages(int Index) { return FPages[Index]; }
    /// <summary>A sheet the missing layout (.dfm) would have put in this control joins it when made active.</summary>
    public TTabSheet ActivePage { get { return FActive; } set { if (value != null && value.PageControl == null) value.PageControl = this; if (value == null || value.PageControl == this) FActive = value; } }
    public int ActivePageIndex { get { return FActive == null ? -1 : FPages.IndexOf(FActive); } set { FActive = value >= 0 && value < FPages.Count ? FPages[value] : null; } }
    public int TabIndex { get { return FActive == null ? -1 : FActive.TabIndex; } set { } }
    public TNotifyEvent OnChange { get; set; }
    public TTabChangingEvent OnChanging { get; set; }
    public void SelectNextPage(bool GoForward, bool CheckTabVisible = true)
    {
      if (FPages.Count == 0) return;
      int i = ActivePageIndex;
      for (int n = 0; n < FPages.Count; n++)
      {
        i = (i + (GoForward ? 1 : -1) + FPages.Count) % FPages.Count;
        if (!CheckTabVisible || FPages[i].TabVisible)
        {
          bool allow = true; if (OnChanging != null) OnChanging(this, ref allow);
          if (allow) { FActive = FPages[i]; if (OnChange != null) OnChange(this); }
          return;
        }
      }
    }
    /// <summary>A sheet taken out: the next page becomes the active one if it was.</summary>
    internal void RemovePage(TTabSheet Page) { var next = FindNextPage(Page, true, true); FPages.Remove(Page); if (FActive == Page) FActive = next == Page ? null : next; }
    public TTabSheet FindNextPage(TTabSheet CurPage, bool GoForward, bool CheckTabVisible) { int i = FPages.IndexOf(CurPage); for (int n = 0; n < FPages.Count; n++) { i = (i + (GoForward ? 1 : -1) + FPages.Count) % FPages.Count; if (!CheckTabVisible || FPages[i].TabVisible) return FPages[i]; } return null; }
  }

  public class TTabControl : TWinControl
  {
    public TTabControl(Component AOwner) : base(AOwner) { }
    public readonly TStrings Tabs = new TStringList();
    public int TabIndex = -1, TabHeight, TabWidth; public TTabStyle Style; public bool MultiLine;
    public TNotifyEvent OnChange { get; set; }
    public TTabChangingEvent OnChanging { get; set; }
  }

  /// <summary>A tree node: text, data, images and children; Expanded etc. are kept as set.</summary>
  public class TTreeNode : TPersistent
  {
    internal TTreeNodes FOwner; internal TTreeNode FParent; internal readonly List<TTreeNode> FChildren = new List<TTreeNode>();
    public TTreeNode(TTreeNodes AOwner) { FOwner = AOwner; }
    /// <summary>The node class reference a tree view creates its nodes from (OnCreateNodeClass).</summary>
    public class MetaTTreeNode : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTTreeNode() { FInstanceTypeHandle = typeof(TTreeNode).TypeHandle; } }
    public string Text = ""; public object Data;
    public int ImageIndex = -1, SelectedIndex = -1, StateIndex = -1, OverlayIndex = -1;
    public bool Expanded, Cut, DropTarget, Enabled = true; bool FHasChildren;
    public TTreeNode Parent { get { return FParent; } }
    public TTreeNodes Owner { get { return FOwner; } }
    public TCustomTreeView TreeView { get { return FOwner == null ? null : FOwner.FOwner; } }
    public int Count { get { return FChildren.Count; } }
    public TTreeNode get_Item(int Index) { return FChildren[Index]; }
    [System.Runtime.CompilerServices.IndexerName("ItemAt")] public TTreeNode this[int Index] { get { return FChildren[Index]; } set { FChildren[Index].Assign(value); } }
    public bool HasChildren { get { return FHasChildren || FChildren.Count > 0; } set { FHasChildren = value; } }
    public int Level { get { int l = 0; for (var p = FParent; p != null; p = p.FParent) l++; return l; } }
    public int Index { get { return Siblings.IndexOf(this); } }
    public int AbsoluteIndex { get { return FOwner.Flat().IndexOf(this); } }
    List<TTreeNode> Siblings { get { return FParent != null ? FParent.FChildren : FOwner.FRoots; } }
    public bool Selected { get { return TreeView != null && TreeView.IsSelected(this); } set { if (TreeView != null) TreeView.SetSelected(this, value); } }
    public bool Focused { get { return Selected; } set { if (value) Selected = true; } }
    public bool IsVisible { get { for (var p = FParent; p != null; p = p.FParent) if (!p.Expanded) return false; return true; } }
    public TTreeNode getFirstChild() { return FChildren.Count > 0 ? FChildren[0] : null; }
    public TTreeNode GetLastChild() { return FChildren.Count > 0 ? FChildren[FChildren.Count - 1] : null; }
    public TTreeNode getNextSibling() { var s = Siblings; int i = s.IndexOf(this); return i + 1 < s.Count ? s[i + 1] : null; }
    public TTreeNode getPrevSibling() { var s = Siblings; int i = s.IndexOf(this); return i > 0 ? s[i - 1] : null; }
    public TTreeNode GetNextChild(TTreeNode Value) { return Value == null ? null : Value.getNextSibling(); }
    public TTreeNode GetPrevChild(TTreeNode Value) { return Value == null ? null : Value.getPrevSibling(); }
    /// <summary>The next node in tree order (depth first).</summary>
    public TTreeNode GetNext() { var f = FOwner.Flat(); int i = f.IndexOf(this); return i + 1 < f.Count ? f[i + 1] : null; }
    public TTreeNode GetPrev() { var f = FOwner.Flat(); int i = f.IndexOf(this); return i > 0 ? f[i - 1] : null; }
    public TTreeNode GetNextVisible() { for (var n = GetNext(); n != null; n = n.GetNext()) if (n.IsVisible) return n; return null; }
    public TTreeNode GetPrevVisible() { for (var n = GetPrev(); n != null; n = n.GetPrev()) if (n.IsVisible) return n; return null; }
    public bool HasAsParent(TTreeNode Value) { for (var p = FParent; p != null; p = p.FParent) if (p == Value) return true; return false; }
    public int IndexOf(TTreeNode Value) { return FChildren.IndexOf(Value); }
    public void Expand(bool Recurse) { Expanded = true; if (Recurse) foreach (var c in FChildren) c.Expand(true); }
    public void Collapse(bool Recurse) { Expanded = false; if (Recurse) foreach (var c in FChildren) c.Collapse(true); }
    public void MakeVisible() { for (var p = FParent; p != null; p = p.FParent) p.Expanded = true; }
    public TRect DisplayRect(bool TextOnly) { return new TRect(); }
    public bool EditText() { return false; }
    public void EndEdit(bool Cancel) { }
    public void Delete() { FOwner.Delete(this); }
    public void DeleteChildren() { foreach (var c in FChildren.ToArray()) FOwner.Delete(c); }
    public virtual void MoveTo(TTreeNode Destination, TNodeAttachMode Mode) { Siblings.Remove(this); FOwner.Attach(this, Destination, Mode); }
    public override void Assign(MarshalByRefObject Source) { var n = Source as TTreeNode; if (n == null) return; Text = n.Text; Data = n.Data; ImageIndex = n.ImageIndex; SelectedIndex = n.SelectedIndex; StateIndex = n.StateIndex; }
  }

  public class TTreeNodes : TPersistent
  {
    internal readonly TCustomTreeView FOwner; internal readonly List<TTreeNode> FRoots = new List<TTreeNode>();
    public TTreeNodes(TCustomTreeView AOwner) { FOwner = AOwner; }
    public TCustomTreeView Owner { get { return FOwner; } }
    internal List<TTreeNode> Flat() { var r = new List<TTreeNode>(); Walk(FRoots, r); return r; }
    static void Walk(List<TTreeNode> l, List<TTreeNode> r) { foreach (var n in l) { r.Add(n); Walk(n.FChildren, r); } }
    public int Count { get { return Flat().Count; } }
    public TTreeNode get_Item(int Index) { return Flat()[Index]; }
    [System.Runtime.CompilerServices.IndexerName("ItemAt")] public TTreeNode this[int Index] { get { return get_Item(Index); } }
    public TTreeNode GetFirstNode() { return FRoots.Count > 0 ? FRoots[0] : null; }
    internal TTreeNode Attach(TTreeNode n, TTreeNode rel, TNodeAttachMode mode)
    {
      List<TTreeNode> list; int at;
      if (mode == TNodeAttachMode.naAddChild || mode == TNodeAttachMode.naAddChildFirst)
      { n.FParent = rel; list = rel != null ? rel.FChildren : FRoots; at = mode == TNodeAttachMode.naAddChildFirst ? 0 : list.Count; }
      else
      {
        n.FParent = rel == null ? null : rel.FParent; list = n.FParent != null ? n.FParent.FChildren : FRoots;
        at = mode == TNodeAttachMode.naAddFirst ? 0 : mode == TNodeAttachMode.naInsert && rel != null ? list.IndexOf(rel) : list.Count;
      }
      list.Insert(System.Math.Max(0, at), n);
      if (FOwner != null) FOwner.NodeInserted(n);
      return n;
    }
    TTreeNode New(string S, object Ptr) { var n = FOwner != null ? FOwner.CreateNode() : new TTreeNode(this); n.FOwner = this; n.Text = S ?? ""; n.Data = Ptr; return n; }
    public TTreeNode Add(TTreeNode Sibling, string S) { return Attach(New(S, null), Sibling, TNodeAttachMode.naAdd); }
    public TTreeNode AddObject(TTreeNode Sibling, string S, object Ptr) { return Attach(New(S, Ptr), Sibling, TNodeAttachMode.naAdd); }
    public TTreeNode AddFirst(TTreeNode Sibling, string S) { return Attach(New(S, null), Sibling, TNodeAttachMode.naAddFirst); }
    public TTreeNode AddObjectFirst(TTreeNode Sibling, string S, object Ptr) { return Attach(New(S, Ptr), Sibling, TNodeAttachMode.naAddFirst); }
    public TTreeNode AddChild(TTreeNode Parent, string S) { return Attach(New(S, null), Parent, TNodeAttachMode.naAddChild); }
    public TTreeNode AddChildObject(TTreeNode Parent, string S, object Ptr) { return Attach(New(S, Ptr), Parent, TNodeAttachMode.naAddChild); }
    public TTreeNode AddChildFirst(TTreeNode Parent, string S) { return Attach(New(S, null), Parent, TNodeAttachMode.naAddChildFirst); }
    public TTreeNode AddChildObjectFirst(TTreeNode Parent, string S, object Ptr) { return Attach(New(S, Ptr), Parent, TNodeAttachMode.naAddChildFirst); }
    public TTreeNode Insert(TTreeNode Sibling, string S) { return Attach(New(S, null), Sibling, TNodeAttachMode.naInsert); }
    public TTreeNode InsertObject(TTreeNode Sibling, string S, object Ptr) { return Attach(New(S, Ptr), Sibling, TNodeAttachMode.naInsert); }
    /// <summary>Removes a node and its children (OnDeletion runs for each, children first).</summary>
    public void Delete(TTreeNode Node)
    {
      foreach (var c in Node.FChildren.ToArray()) Delete(c);
      (Node.FParent != null ? Node.FParent.FChildren : FRoots).Remove(Node);
      if (FOwner != null) FOwner.NodeDeleted(Node);
    }
    public void Clear() { foreach (var n in FRoots.ToArray()) Delete(n); }
    public void BeginUpdate() { } public void EndUpdate() { }
    public override void Assign(MarshalByRefObject Source) { var s = Source as TTreeNodes; if (s == null) return; Clear(); Copy(s.FRoots, null); }
    void Copy(List<TTreeNode> from, TTreeNode parent) { foreach (var n in from) { var c = AddChildObject(parent, n.Text, n.Data); c.Assign(n); Copy(n.FChildren, c); } }
  }

  public class TCustomTreeView : TWinControl
  {
    readonly TTreeNodes FItems; TTreeNode FSelected; readonly List<TTreeNode> FSelections = new List<TTreeNode>();
    public TCustomTreeView(Component AOwner) : base(AOwner) { FItems = new TTreeNodes(this); }
    public TTreeNodes Items { get { return FItems; } set { FItems.Assign(value); } }
    public TImageList Images, StateImages;
    public bool ReadOnly, ShowLines = true, ShowRoot = true, ShowButtons = true, HideSelection = true, RowSelect, MultiSelect, AutoExpand, HotTrack, RightClickSelect, ToolTips = true;
    public int Indent = 19;
    public TBorderStyle BorderStyle = TBorderStyle.bsSingle;
    TCanvas FCanvas; public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    public TTVChangedEvent OnChange { get; set; }
    public TTVChangingEvent OnChanging { get; set; }
    public TTVChangedEvent OnDeletion { get; set; }
    public TTVChangedEvent OnAddition { get; set; }
    public TTVChangedEvent OnExpanded { get; set; }
    public TTVChangedEvent OnCollapsed { get; set; }
    public TTVExpandingEvent OnExpanding { get; set; }
    public TTVExpandingEvent OnCollapsing { get; set; }
    public TTVEditedEvent OnEdited { get; set; }
    public TTVCompareEvent OnCompare { get; set; }
    public TTVCreateNodeClassEvent OnCreateNodeClass { get; set; }
    /// <summary>As VCL's CreateNode: a node of the class OnCreateNodeClass names (TTreeNode by default).</summary>
    protected internal virtual TTreeNode CreateNode()
    {
      var nodeClass = new TTreeNode.MetaTTreeNode();
      if (OnCreateNodeClass != null) OnCreateNodeClass(this, ref nodeClass);
      return (TTreeNode)Activator.CreateInstance(nodeClass.InstanceType, FItems);
    }
    internal void NodeInserted(TTreeNode n) { if (OnAddition != null) OnAddition(this, n); }
    internal void NodeDeleted(TTreeNode n)
    {
      FSelections.Remove(n);
      if (FSelected == n) { FSelected = null; Change(null); }
      if (OnDeletion != null) OnDeletion(this, n);
    }
    /// <summary>The selected node; selecting another (by code too) runs OnChanging and OnChange as VCL does.</summary>
    public TTreeNode Selected { get { return FSelected; } set { Select(value); } }
    public void Select(TTreeNode Node, TShiftState ShiftState = 0)
    {
      if (FSelected == Node) return;
      bool allow = true; if (OnChanging != null && Node != null) OnChanging(this, Node, ref allow);
      if (!allow) return;
      FSelected = Node; FSelections.Clear(); if (Node != null) FSelections.Add(Node);
      Change(Node);
    }
    protected internal virtual void Change(TTreeNode Node) { if (OnChange != null) OnChange(this, Node); }
    internal bool IsSelected(TTreeNode n) { return n == FSelected || MultiSelect && FSelections.Contains(n); }
    internal void SetSelected(TTreeNode n, bool v) { if (v) { if (MultiSelect && FSelected != null) { if (!FSelections.Contains(n)) FSelections.Add(n); } else Select(n); } else { FSelections.Remove(n); if (FSelected == n) Select(null); } }
    public int SelectionCount { get { return FSelections.Count; } }
    public TTreeNode get_Selections(int Index) { return FSelections[Index]; }
    public void ClearSelection(bool KeepPrimary = false) { FSelections.Clear(); if (KeepPrimary && FSelected != null) FSelections.Add(FSelected); else if (!KeepPrimary) Select(null); }
    public TTreeNode TopItem { get { return FItems.GetFirstNode(); } set { } }
    public TTreeNode DropTarget;
    public TTreeNode GetNodeAt(int X, int Y) { return null; }
    public THitTests GetHitTestInfoAt(int X, int Y) { return THitTests.htNowhere; }
    public void FullExpand() { foreach (var n in FItems.FRoots) n.Expand(true); }
    public void FullCollapse() { foreach (var n in FItems.FRoots) n.Collapse(true); }
    /// <summary>Sorts every level by text (or OnCompare).</summary>
    public bool AlphaSort(bool ARecurse = true) { SortLevel(FItems.FRoots, ARecurse); return true; }
    public bool CustomSort(Comparison<TTreeNode> SortProc, int Data, bool ARecurse = true) { SortLevel(FItems.FRoots, ARecurse, SortProc); return true; }
    void SortLevel(List<TTreeNode> l, bool rec, Comparison<TTreeNode> cmp = null)
    {
      var tmp = new List<TTreeNode>(l);
      tmp.Sort(cmp ?? ((a, b) => { int c = 0; if (OnCompare != null) OnCompare(this, a, b, 0, ref c); else c = string.Compare(a.Text, b.Text, StringComparison.CurrentCultureIgnoreCase); return c; }));
      l.Clear(); l.AddRange(tmp);
      if (rec) foreach (var n in l) SortLevel(n.FChildren, true, cmp);
    }
    public bool IsEditing() { return false; }
    public void LoadFromFile(string FileName) { LoadFromStream(System.IO.File.OpenRead(FileName)); }
    /// <summary>Reads the tab-indented text format (one node per line, depth = leading tabs or spaces).</summary>
    public void LoadFromStream(System.IO.Stream Stream)
    {
      FItems.Clear(); var stack = new List<TTreeNode>();
      using (var r = new System.IO.StreamReader(Stream))
        for (var line = r.ReadLine(); line != null; line = r.ReadLine())
        {
          if (line.Trim() == "") continue;
          int d = line.Length - line.TrimStart('\t', ' ').Length; if (d > stack.Count) d = stack.Count;
          var n = FItems.AddChild(d > 0 ? stack[d - 1] : null, line.Trim());
          if (stack.Count > d) stack.RemoveRange(d, stack.Count - d); stack.Add(n);
        }
    }
  }
  public class TTreeView : TCustomTreeView { public TTreeView(Component AOwner) : base(AOwner) { } }

  public class TListColumn : TCollectionItem
  {
    public TListColumn() { }
    public string Caption = ""; public int Width = 50, MinWidth, MaxWidth, ImageIndex = -1, Tag;
    public TAlignment Alignment; public bool AutoSize;
  }

  /// <summary>The list view's columns: a collection of its columns, so a column's Index is its place among them.</summary>
  public class TListColumns : TCollection
  {
    public new TListColumn Add() { return Add(new TListColumn()); }
    /// <summary>Adds a column of a derived class (a column created with its collection).</summary>
    public TListColumn Add(TListColumn Column) { Column.Collection = this; return Column; }
    public new TListColumn Insert(int Index) { var c = Add(); c.Index = Index; return c; }
    public new TListColumn get_Items(int Index) { return (TListColumn)GetItem(Index); }
    public new TListColumn this[int Index] { get { return get_Items(Index); } }
  }

  public class TListItem : TPersistent
  {
    internal TListItems FOwner;
    public TListItem(TListItems AOwner) { FOwner = AOwner; }
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass(Type t) : base(t) { } }
    public string Caption = ""; public object Data; public int ImageIndex = -1, StateIndex = -1, OverlayIndex = -1, Indent, Tag;
    public readonly TStrings SubItems = new TStringList();
    public bool Checked, Cut, DropTarget;
    public TPoint Position;
    public TListItems Owner { get { return FOwner; } }
    public TCustomListView ListView { get { return FOwner == null ? null : FOwner.FOwner; } }
    public int Index { get { return FOwner == null ? -1 : FOwner.FList.IndexOf(this); } }
    public bool Selected { get { return ListView != null && ListView.IsSelected(this); } set { if (ListView != null) ListView.SetSelected(this, value); } }
    public bool Focused { get { return ListView != null && ListView.ItemFocused == this; } set { if (ListView != null && value) ListView.ItemFocused = this; } }
    public void MakeVisible(bool PartialOK) { }
    public TRect DisplayRect(int Code) { return new TRect(); }
    public void Delete() { FOwner.Delete(Index); }
    public bool EditCaption() { return false; }
    public void Update() { }
    public override void Assign(MarshalByRefObject Source) { var s = Source as TListItem; if (s == null) return; Caption = s.Caption; Data = s.Data; ImageIndex = s.ImageIndex; SubItems.Clear(); for (int i = 0; i < s.SubItems.Count; i++) SubItems.Add(s.SubItems.get_Strings(i)); }
  }

  public class TListItems : TPersistent
  {
    internal readonly TCustomListView FOwner; internal readonly List<TListItem> FList = new List<TListItem>();
    public TListItems(TCustomListView AOwner) { FOwner = AOwner; }
    public TCustomListView Owner { get { return FOwner; } }
    // Setting Count makes the list virtual (OwnerData, as the .dfm sets it): an item is filled by the owner's OnData when read.
    bool FVirtual;
    public int Count { get { return FList.Count; } set { FVirtual = true; while (FList.Count < value) FList.Add(New()); if (FList.Count > value) FList.RemoveRange(value, FList.Count - value); } }
    public TListItem get_Item(int Index) { var i = FList[Index]; if ((FVirtual || FOwner?.OwnerData == true) && FOwner?.OnData != null) FOwner.OnData(FOwner, i); return i; }
    public void set_Item(int Index, TListItem Value) { FList[Index].Assign(Value); }
    [System.Runtime.CompilerServices.IndexerName("ItemAt")] public TListItem this[int Index] { get { return get_Item(Index); } }
    TListItem New() { var i = FOwner != null ? FOwner.CreateListItem() : new TListItem(this); i.FOwner = this; return i; }
    public TListItem Add() { var i = New(); FList.Add(i); if (FOwner != null) FOwner.ItemInserted(i); return i; }
    public TListItem AddItem(TListItem Item, int Index = -1) { var i = New(); if (Item != null) i.Assign(Item); FList.Insert(Index < 0 ? FList.Count : Index, i); if (FOwner != null) FOwner.ItemInserted(i); return i; }
    public TListItem Insert(int Index) { return AddItem(null, Index); }
    public void Delete(int Index) { var i = FList[Index]; FList.RemoveAt(Index); if (FOwner != null) FOwner.ItemDeleted(i); }
    public void Clear() { for (int i = FList.Count - 1; i >= 0; i--) Delete(i); }
    public int IndexOf(TListItem Value) { return FList.IndexOf(Value); }
    public void BeginUpdate() { } public void EndUpdate() { }
    public override void Assign(MarshalByRefObject Source) { var s = Source as TListItems; if (s == null) return; Clear(); foreach (var i in s.FList) AddItem(i); }
  }

  public class TCustomListView : TWinControl
  {
    readonly TListItems FItems; readonly TListColumns FColumns = new TListColumns(); readonly List<TListItem> FSel = new List<TListItem>(); TListItem FFocused;
    public TCustomListView(Component AOwner) : base(AOwner) { FItems = new TListItems(this); }
    public TListItems Items { get { return FItems; } set { FItems.Assign(value); } }
    public TListColumns Columns { get { return FColumns; } }
    public TListColumn get_Column(int Index) { return FColumns.get_Items(Index); }
    public TViewStyle ViewStyle;
    public bool MultiSelect, ReadOnly, RowSelect, Checkboxes, GridLines, HideSelection = true, ShowColumnHeaders = true, ColumnClick = true, OwnerData, OwnerDraw, HotTrack, FlatScrollBars;
    public TImageList SmallImages, LargeImages, StateImages;
    public TBorderStyle BorderStyle = TBorderStyle.bsSingle;
    TCanvas FCanvas; public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    public TLVChangeEvent OnChange { get; set; }
    public TLVSelectItemEvent OnSelectItem { get; set; }
    public TLVColumnClickEvent OnColumnClick { get; set; }
    public TLVCompareEvent OnCompare { get; set; }
    public TLVNotifyEvent OnDeletion { get; set; }
    public TLVNotifyEvent OnInsert { get; set; }
    public TLVOwnerDataEvent OnData { get; set; }
    public TLVCreateItemClassEvent OnCreateItemClass { get; set; }
    public Delegate OnDataFind { get; set; }
    protected internal virtual TListItem CreateListItem()
    {
      var m = new TListItem.MetaClass(typeof(TListItem)); if (OnCreateItemClass != null) OnCreateItemClass(this, ref m);
      return (TListItem)Activator.CreateInstance(m.InstanceType, FItems);
    }
    internal void ItemInserted(TListItem i) { if (OnInsert != null) OnInsert(this, i); }
    internal void ItemDeleted(TListItem i) { if (FSel.Remove(i) && OnSelectItem != null) OnSelectItem(this, i, false); if (FFocused == i) FFocused = null; if (OnDeletion != null) OnDeletion(this, i); }
    internal bool IsSelected(TListItem i) { return FSel.Contains(i); }
    public void DeleteSelected() { foreach (var i in FSel.ToArray()) FItems.Delete(i.Index); }
    /// <summary>Selecting by code fires OnSelectItem and OnChange as the list view's notifications do.</summary>
    internal void SetSelected(TListItem i, bool v)
    {
      if (v == FSel.Contains(i)) return;
      if (v) { if (!MultiSelect) foreach (var o in FSel.ToArray()) SetSelected(o, false); FSel.Add(i); FFocused = i; } else FSel.Remove(i);
      if (OnSelectItem != null) OnSelectItem(this, i, v);
      if (OnChange != null) OnChange(this, i, TItemChange.ctState);
    }
    public TListItem Selected { get { return FSel.Count > 0 ? FSel[0] : null; } set { if (value == null) ClearSelection(); else { if (!MultiSelect) ClearSelection(); value.Selected = true; } } }
    public TListItem ItemFocused { get { return FFocused; } set { FFocused = value; } }
    public int ItemIndex { get { return Selected == null ? -1 : Selected.Index; } set { if (value < 0 || value >= FItems.Count) Selected = null; else Selected = FItems[value]; } }
    public int SelCount { get { return FSel.Count; } }
    public void ClearSelection() { foreach (var i in FSel.ToArray()) SetSelected(i, false); }
    public void Clear() { FItems.Clear(); }
    public void SelectAll() { foreach (var i in FItems.FList) SetSelected(i, true); }
    public TListItem GetNextItem(TListItem StartItem, int Direction, TItemState States) { int s = StartItem == null ? 0 : StartItem.Index + 1; for (int k = s; k < FItems.Count; k++) if (States != TItemState.isSelected || FItems[k].Selected) return FItems[k]; return null; }
    public TListItem TopItem { get { return FItems.Count > 0 ? FItems[0] : null; } }
    public int VisibleRowCount { get { return System.Math.Max(1, Height / 17); } }
    public TListItem FindCaption(int StartIndex, string Value, bool Partial, bool Inclusive, bool Wrap)
    {
      for (int k = System.Math.Max(0, Inclusive ? StartIndex : StartIndex + 1); k < FItems.Count; k++)
      { var c = FItems[k].Caption; if (Partial ? c.StartsWith(Value, StringComparison.CurrentCultureIgnoreCase) : string.Equals(c, Value, StringComparison.CurrentCultureIgnoreCase)) return FItems[k]; }
      return Wrap && StartIndex > 0 ? FindCaption(0, Value, Partial, true, false) : null;
    }
    public TListItem FindData(int StartIndex, object Value, bool Inclusive, bool Wrap) { for (int k = System.Math.Max(0, Inclusive ? StartIndex : StartIndex + 1); k < FItems.Count; k++) if (Equals(FItems[k].Data, Value)) return FItems[k]; return null; }
    public TListItem GetItemAt(int X, int Y) { return null; }
    public int StringWidth(string S) { return Canvas.TextWidth(S); }
    public void Scroll(int DX, int DY) { }
    public bool AlphaSort() { return CustomSort(null, 0); }
    /// <summary>Sorts the items with the comparison (or OnCompare, or by caption).</summary>
    public bool CustomSort(Comparison<TListItem> SortProc, int lParam)
    {
      FItems.FList.Sort(SortProc ?? ((a, b) => { int c = 0; if (OnCompare != null) OnCompare(this, a, b, lParam, ref c); else c = string.Compare(a.Caption, b.Caption, StringComparison.CurrentCultureIgnoreCase); return c; }));
      return true;
    }
  }
  public class TListView : TCustomListView { public TListView(Component AOwner) : base(AOwner) { } }

  public class TProgressBar : TWinControl
  {
    int FPosition;
    public TProgressBar(Component AOwner) : base(AOwner) { }
    public int Min, Max = 100, Step = 10; public bool Smooth; public TProgressBarOrientation Orientation;
    public int Position { get { return FPosition; } set { FPosition = System.Math.Max(Min, System.Math.Min(Max, value)); } }
    public void StepIt() { FPosition += Step; if (FPosition > Max) FPosition = Min + (FPosition - Max); }
    public void StepBy(int Delta) { Position = FPosition + Delta; }
  }

  public class TStatusPanel : TCollectionItem { public string Text = ""; public int Width = 50; public TAlignment Alignment; public TStatusPanelStyle Style; public TBevelCut Bevel = TBevelCut.bvLowered; }
  public class TStatusPanels : TCollection
  {
    readonly List<TStatusPanel> FList = new List<TStatusPanel>();
    public int Count { get { return FList.Count; } }
    public TStatusPanel Add() { var p = new TStatusPanel { Index = FList.Count }; FList.Add(p); return p; }
    public TStatusPanel get_Items(int Index) { return FList[Index]; }
    public TStatusPanel this[int Index] { get { return FList[Index]; } }
    public void Clear() { FList.Clear(); }
  }
  public class TStatusBar : TWinControl
  {
    public TStatusBar(Component AOwner) : base(AOwner) { Align = TAlign.alBottom; }
    public readonly TStatusPanels Panels = new TStatusPanels();
    public bool SimplePanel, SizeGrip = true, AutoHint; public string SimpleText = "";
  }

  public enum TToolButtonStyle { tbsButton, tbsCheck, tbsDropDown, tbsSeparator, tbsDivider }
  public class TToolButton : TGraphicControl
  {
    public TToolButton(Component AOwner) : base(AOwner) { }
    public bool Down, Grouped, AllowAllUp, Marked, Indeterminate, Wrap; public int ImageIndex = -1;
    public TToolButtonStyle Style; public TPopupMenu DropdownMenu; public TMenuItem MenuItem;
  }
  public class TToolBar : TWinControl
  {
    public TToolBar(Component AOwner) : base(AOwner) { }
    public int ButtonHeight = 22, ButtonWidth = 23, Indent; public bool Flat = true, ShowCaptions, List, Wrapable = true, Transparent, EdgeInner;
    public TCustomImageList Images; public TImageList DisabledImages, HotImages;
    public int ButtonCount { get { int n = 0; foreach (var c in FControls) if (c is TToolButton) n++; return n; } }
  }

  public class TTextAttributes : TPersistent
  {
    public string Name = "Tahoma"; public int Size = 8, Height = -11; public TColor Color = TColor.clWindowText; public TFontStyles Style; public TFontPitch Pitch; public bool Protected;
    public override void Assign(MarshalByRefObject Source) { var f = Source as TFont; if (f != null) { Name = f.Name; Size = f.Size; Height = f.Height; Color = f.Color; Style = f.Style; } var a = Source as TTextAttributes; if (a != null) { Name = a.Name; Size = a.Size; Height = a.Height; Color = a.Color; Style = a.Style; } }
  }
  public enum TNumberingStyle { nsNone, nsBullet }
  public class TParaAttributes : TPersistent { public TAlignment Alignment; public int FirstIndent, LeftIndent, RightIndent; public TNumberingStyle Numbering; }

  /// <summary>A rich edit holding plain text lines; the attributes are kept, not applied.</summary>
  public class TCustomRichEdit : TCustomMemo
  {
    public TCustomRichEdit(Component AOwner) : base(AOwner) { }
    public readonly TTextAttributes SelAttributes = new TTextAttributes(), DefAttributes = new TTextAttributes();
    public int GetTextLen() { return (Text ?? "").Length; }
    public readonly TParaAttributes Paragraph = new TParaAttributes();
    public bool PlainText, HideScrollBars = true;
    public TNotifyEvent OnSelectionChange { get; set; }
    public int FindText(string SearchStr, int StartPos, int Length, int Options) { int i = Text.IndexOf(SearchStr ?? "", System.Math.Min(StartPos, Text.Length), StringComparison.CurrentCultureIgnoreCase); return i >= 0 && i + (SearchStr ?? "").Length <= StartPos + Length ? i : -1; }
    public void Print(string Caption) { }
  }
  public class TRichEdit : TCustomRichEdit { public TRichEdit(Component AOwner) : base(AOwner) { } }

  /// <summary>A date picker: Date/Time set by code fire no OnChange (as in VCL).</summary>
  public class TDateTimePicker : TWinControl
  {
    public TDateTimePicker(Component AOwner) : base(AOwner) { }
    public TDateTime Date, Time, DateTime, MinDate, MaxDate;
    public TDateTimeKind Kind; public TDTDateFormat DateFormat; public bool ShowCheckbox, Checked = true, ParseInput;
    public TDTCalAlignment CalAlignment; public TDTDateMode DateMode; public TMonthCalColors CalColors = new TMonthCalColors();
    public bool stored_MaxDate() { return true; } public bool stored_MinDate() { return true; }
    public string Format = "";
    public TNotifyEvent OnChange { get; set; }
    public TNotifyEvent OnCloseUp { get; set; }
    public TNotifyEvent OnDropDown { get; set; }
    public Delegate OnUserInput { get; set; }
  }
  public delegate void TDTParseInputEvent(object Sender, string UserString, ref TDateTime DateAndTime, ref bool AllowChange);
  public class TMonthCalColors : TPersistent { public TColor BackColor = TColor.clWindow, TextColor = TColor.clWindowText, TitleBackColor = TColor.clActiveCaption, TitleTextColor = TColor.clWhite, MonthBackColor = TColor.clWhite, TrailingTextColor = TColor.clInactiveCaptionText; }
  public class TMonthCalendar : TWinControl { public TMonthCalendar(Component AOwner) : base(AOwner) { } public TDateTime Date, MinDate, MaxDate; public readonly TMonthCalColors CalColors = new TMonthCalColors(); }

  public class TUpDown : TWinControl
  {
    short FPosition;
    public TUpDown(Component AOwner) : base(AOwner) { }
    public short Min, Max = 100, Increment = 1; public bool Wrap, ArrowKeys = true, Thousands = true;
    public TWinControl Associate; public TUDOrientation Orientation = TUDOrientation.udVertical;
    public TUDChangingEvent OnChanging { get; set; }
    public short Position { get { return FPosition; } set { FPosition = (short)System.Math.Max(Min, System.Math.Min(Max, (int)value)); if (Associate != null) Associate.Text = FPosition.ToString(); } }
  }

  /// <summary>A track bar: changing Position fires OnChange (as in VCL).</summary>
  public class TTrackBar : TWinControl
  {
    int FPosition;
    public TTrackBar(Component AOwner) : base(AOwner) { }
    public int Min, Max = 10, Frequency = 1, LineSize = 1, PageSize = 2, SelStart, SelEnd; public TTrackBarOrientation Orientation;
    public TNotifyEvent OnChange { get; set; }
    public int Position { get { return FPosition; } set { value = System.Math.Max(Min, System.Math.Min(Max, value)); if (FPosition != value) { FPosition = value; if (OnChange != null) OnChange(this); } } }
  }

  public class TTabSet : TCustomControl
  {
    public TTabSet(Component AOwner) : base(AOwner) { }
    public readonly TStrings Tabs = new TStringList();
    public int TabIndex = -1; public TColor SelectedColor = TColor.clBtnFace, UnselectedColor = TColor.clWindow;
    public TNotifyEvent OnChange { get; set; }
  }

  public class THeaderSection : TCollectionItem { public string Text = ""; public int Width = 50, MinWidth, MaxWidth = 10000, ImageIndex = -1; public TAlignment Alignment; public bool AllowClick = true, AutoSize; public int Left, Right; }
  public class THeaderSections : TCollection
  {
    readonly List<THeaderSection> FList = new List<THeaderSection>();
    public int Count { get { return FList.Count; } }
    public THeaderSection Add() { var s = new THeaderSection { Index = FList.Count }; FList.Add(s); return s; }
    public THeaderSection get_Items(int Index) { return FList[Index]; }
    public THeaderSection this[int Index] { get { return FList[Index]; } }
    public void Clear() { FList.Clear(); }
    public void Delete(int Index) { FList.RemoveAt(Index); }
  }
  public class THeaderControl : TWinControl { public THeaderControl(Component AOwner) : base(AOwner) { } public readonly THeaderSections Sections = new THeaderSections(); public TImageList Images; }
}
