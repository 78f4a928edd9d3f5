// Stand-in for VCL.NET's StdCtrls, CheckLst and Mask units (Borland.Vcl.StdCtrls...): TLabel, TEdit, TMemo,
// TButton, TCheckBox, TRadioButton, TComboBox, TListBox, TCheckListBox, TGroupBox, TScrollBar, TMaskEdit,
// TStaticText. Plain: they keep text, items and state and fire the events VCL fires when code changes
// them (an edit's OnChange on Text, a check box's OnClick on Checked); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Borland.Vcl.StdCtrls { internal static class StdCtrlsUnitMarker { } }
namespace Borland.Vcl.CheckLst { internal static class CheckLstUnitMarker { } }
namespace Borland.Vcl.Mask { internal static class MaskUnitMarker { } }

namespace Borland.Vcl
{
  public enum TTextLayout { tlTop, tlCenter, tlBottom }
  public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }
  public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed, lbOwnerDrawVariable, lbVirtual, lbVirtualOwnerDraw }
  public enum TScrollBarKind { sbHorizontal, sbVertical }
  public enum TScrollCode { scLineUp, scLineDown, scPageUp, scPageDown, scPosition, scTrack, scTop, scBottom, scEndScroll }
  [Flags] public enum TOwnerDrawState { None = 0, odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16, odDefault = 32, odHotLight = 64, odInactive = 128, odNoAccel = 256, odNoFocusRect = 512, odReserved1 = 1024, odReserved2 = 2048, odComboBoxEdit = 4096 }
  public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);
  public delegate void TMeasureItemEvent(TWinControl Control, int Index, ref int Height);
  public delegate void TScrollEvent(object Sender, TScrollCode ScrollCode, ref int ScrollPos);

  public class TCustomLabel : TGraphicControl
  {
    public TCustomLabel(Component AOwner) : base(AOwner) { AutoSize = true; }
    public bool WordWrap, ShowAccelChar = true;
    public TAlignment Alignment; public TTextLayout Layout;
    public TWinControl FocusControl;
  }
  public class TLabel : TCustomLabel { public TLabel(Component AOwner) : base(AOwner) { } }
  public class TStaticText : TWinControl { public TStaticText(Component AOwner) : base(AOwner) { } public TAlignment Alignment; public TBorderStyle BorderStyle; }

  /// <summary>An edit box: setting Text (by code or typing) fires OnChange and sets Modified only when typed.</summary>
  public class TCustomEdit : TWinControl
  {
    public TCustomEdit(Component AOwner) : base(AOwner) { }
    public virtual void WMPaint(ref TWMPaint Message) { }
    public bool Modified, ReadOnly, AutoSelect = true, HideSelection = true, OEMConvert;
    public int MaxLength; public char PasswordChar;
    public TEditCharCase CharCase; public TBorderStyle BorderStyle = TBorderStyle.bsSingle;
    public int SelStart, SelLength;
    public TNotifyEvent OnChange { get; set; }
    protected internal override void TextChanged() { SelStart = System.Math.Min(SelStart, Text.Length); SelLength = 0; Change(); }
    protected internal virtual void Change() { if (OnChange != null) OnChange(this); }
    public string SelText
    {
      get { int s = System.Math.Min(SelStart, Text.Length); return Text.Substring(s, System.Math.Min(SelLength, Text.Length - s)); }
      set { var t = Text; int s = System.Math.Min(SelStart, t.Length), l = System.Math.Min(SelLength, t.Length - s); Text = t.Substring(0, s) + value + t.Substring(s + l); SelStart = s + (value ?? "").Length; }
    }
    public void SelectAll() { SelStart = 0; SelLength = Text.Length; }
    public void Clear() { Text = ""; }
    public void ClearSelection() { SelText = ""; }
    public void CopyToClipboard() { } public void CutToClipboard() { SelText = ""; } public void PasteFromClipboard() { }
    public void Undo() { } public bool CanUndo() { return false; }
  }
  public class TEdit : TCustomEdit { public TEdit(Component AOwner) : base(AOwner) { } }
  public class TCustomMaskEdit : TCustomEdit { public TCustomMaskEdit(Component AOwner) : base(AOwner) { } public string EditMask = ""; public string EditText { get { return Text; } set { Text = value; } } }
  public class TMaskEdit : TCustomMaskEdit { public TMaskEdit(Component AOwner) : base(AOwner) { } }

  /// <summary>The lines of a memo or rich edit, kept as the control's text.</summary>
  public class TMemoStrings : TStringList { }

  public class TCustomMemo : TCustomEdit
  {
    readonly TStrings FLines = new TMemoStrings();
    public TCustomMemo(Component AOwner) : base(AOwner) { }
    public TScrollStyle ScrollBars; public bool WordWrap = true, WantReturns = true, WantTabs;
    public TAlignment Alignment;
    public TPoint CaretPos;
    /// <summary>The lines are the text: Text joins them, setting Text splits it (and fires OnChange).</summary>
    public TStrings Lines { get { return FLines; } set { Text = value == null ? "" : value.Text; } }
    protected internal override string GetText() { var t = FLines.Text; var b = t.EndsWith("\r\n") ? "\r\n" : FLines.LineBreak; return t.EndsWith(b) ? t.Substring(0, t.Length - b.Length) : t; }
    protected internal override void SetText(string Value) { if (GetText() == (Value ?? "")) return; FLines.Text = Value; TextChanged(); }
  }
  public class TMemo : TCustomMemo { public TMemo(Component AOwner) : base(AOwner) { } }

  public class TButtonControl : TWinControl
  {
    public TButtonControl(Component AOwner) : base(AOwner) { }
    public bool WordWrap;
  }

  /// <summary>A push button: Click() hands its ModalResult to the form, then runs OnClick.</summary>
  public class TButton : TButtonControl
  {
    public static readonly Borland.Delphi.__na21253d601aa31a4612b438b RttiInfo = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TButton));
    public TButton(Component AOwner) : base(AOwner) { }
    public TModalResult ModalResult; public bool Default, Cancel;
    protected internal override void Click()
    {
      var f = GetParentForm(this);
      if (f != null && ModalResult != TModalResult.mrNone) f.ModalResult = ModalResult;
      base.Click();
    }
  }

  /// <summary>A check box: changing Checked or State fires OnClick as in VCL.</summary>
  public class TCustomCheckBox : TButtonControl
  {
    TCheckBoxState FState;
    public TCustomCheckBox(Component AOwner) : base(AOwner) { }
    public bool AllowGrayed; public TAlignment Alignment = TAlignment.taRightJustify;
    public TCheckBoxState State { get { return FState; } set { if (FState != value) { FState = value; Click(); } } }
    public bool stored_Checked() { return true; }
    public bool Checked { get { return FState == TCheckBoxState.cbChecked; } set { State = value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked; } }
    /// <summary>A user's click: toggles the state (firing OnClick once).</summary>
    public void Toggle() { State = FState == TCheckBoxState.cbUnchecked ? TCheckBoxState.cbChecked : FState == TCheckBoxState.cbChecked && AllowGrayed ? TCheckBoxState.cbGrayed : TCheckBoxState.cbUnchecked; }
  }
  public class TCheckBox : TCustomCheckBox { public TCheckBox(Component AOwner) : base(AOwner) { } }

  /// <summary>A radio button: checking it unchecks its siblings and fires OnClick.</summary>
  public class TRadioButton : TButtonControl
  {
    bool FChecked;
    public TRadioButton(Component AOwner) : base(AOwner) { }
    public TAlignment Alignment = TAlignment.taRightJustify;
    public bool Checked
    {
      get { return FChecked; }
      set
      {
        if (FChecked == value) return;
        FChecked = value;
        if (value)
        {
          if (Parent != null) foreach (var c in Parent.FControls) if (c != this && c is TRadioButton r) r.FChecked = false;
          Click();
        }
      }
    }
  }

  public class TCustomListControl : TWinControl
  {
    public TCustomListControl(Component AOwner) : base(AOwner) { }
    protected internal int GetItemIndex() { return ItemIndex; }
    TStrings FItems;
    public TStrings Items { get { return FItems ?? (FItems = new TListControlItems(this)); } set { Items.Assign(value); } }
    protected int FItemIndex = -1;
    public virtual int ItemIndex { get { return FItemIndex < Items.Count ? FItemIndex : -1; } set { SetItemIndex(value); } }
    protected internal virtual void SetItemIndex(int Value) { FItemIndex = Value < Items.Count ? Value : -1; }
    /// <summary>A row inserted at Index (Delta 1) or -Delta rows deleted from Index: the chosen row goes with its row, a deleted one leaves none chosen.</summary>
    protected internal virtual void RowsMoved(int Index, int Delta) { if (FItemIndex >= Index - System.Math.Min(Delta, 0)) FItemIndex += Delta; else if (FItemIndex >= Index) FItemIndex = -1; }
    public bool Sorted, MultiSelect;
    public int ItemHeight = 13;
    TCanvas FCanvas; public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    public TDrawItemEvent OnDrawItem { get; set; }
    public TMeasureItemEvent OnMeasureItem { get; set; }
    public void AddItem(string Item, object AObject) { Items.AddObject(Item, AObject); }
    public virtual void Clear() { Items.Clear(); FItemIndex = -1; }
    public void DeleteSelected() { if (ItemIndex >= 0) Items.Delete(ItemIndex); }
    public void CopySelection(TCustomListControl Destination) { if (ItemIndex >= 0) Destination.AddItem(Items[ItemIndex], Items.get_Objects(ItemIndex)); }
    public void MoveSelection(TCustomListControl Destination) { CopySelection(Destination); DeleteSelected(); }
  }

  /// <summary>A list control's rows, which tell the control of a row inserted and rows deleted, so its marks go with their rows.</summary>
  sealed class TListControlItems : TStringList
  {
    readonly TCustomListControl FControl;
    internal TListControlItems(TCustomListControl Control) { FControl = Control; }
    public override void Insert(int Index, string S) { base.Insert(Index, S); FControl.RowsMoved(Index, 1); }
    public override void Delete(int Index) { base.Delete(Index); FControl.RowsMoved(Index, -1); }
    public override void Clear() { int n = Count; base.Clear(); FControl.RowsMoved(0, -n); }
  }

  /// <summary>A combo box: ItemIndex picks Text from Items; OnChange fires only on a user's change (Change()).</summary>
  /// <summary>The combo base class (TCustomCombo) that some callers cast to.</summary>
  public class TCustomCombo : TCustomListControl { public TCustomCombo(Component AOwner) : base(AOwner) { } }
  public class TCustomComboBox : TCustomCombo
  {
    public TCustomComboBox(Component AOwner) : base(AOwner) { }
    public IntPtr EditHandle; public virtual void CNCommand(ref TWMCommand Message) { }
    public TComboBoxStyle Style; public int DropDownCount = 8, MaxLength; public uint AutoCompleteDelay = 500; public bool DroppedDown, AutoComplete = true, AutoDropDown, AutoCloseUp;
    protected internal virtual void ComboWndProc(ref TMessage Message, IntPtr ComboWnd, IntPtr ComboProc) { }
    protected internal virtual void DropDown() { if (OnDropDown != null) OnDropDown(this); }
    public TEditCharCase CharCase;
    public int SelStart, SelLength;
    public TNotifyEvent OnChange { get; set; }
    public TNotifyEvent OnSelect { get; set; }
    public TNotifyEvent OnDropDown { get; set; }
    public TNotifyEvent OnCloseUp { get; set; }
    public override int ItemIndex
    {
      get { if (FItemIndex >= Items.Count || FItemIndex >= 0 && Items[FItemIndex] != base.GetText()) FItemIndex = Items.IndexOf(base.GetText()); return FItemIndex; }
      set { SetItemIndex(value); }
    }
    protected internal override void SetItemIndex(int Value) { FItemIndex = Value >= 0 && Value < Items.Count ? Value : -1; base.SetText(FItemIndex >= 0 ? Items[FItemIndex] : ""); }
    protected internal override void SetText(string Value) { base.SetText(Value); if (Style == TComboBoxStyle.csDropDownList) FItemIndex = Items.IndexOf(Value); }
    protected internal virtual void Change() { if (OnChange != null) OnChange(this); }
    public override void Clear() { base.Clear(); base.SetText(""); }
    public void SelectAll() { SelStart = 0; SelLength = Text.Length; }
  }
  public class TComboBox : TCustomComboBox { public TComboBox(Component AOwner) : base(AOwner) { } }

  public class TCustomListBox : TCustomListControl
  {
    readonly HashSet<int> FSelected = new HashSet<int>();
    public TCustomListBox(Component AOwner) : base(AOwner) { }
    public TListBoxStyle Style; public int TopIndex, Columns; public bool ExtendedSelect = true, IntegralHeight;
    public TBorderStyle BorderStyle = TBorderStyle.bsSingle;
    public int Count { get { return Items.Count; } }
    public bool get_Selected(int Index) { return MultiSelect ? FSelected.Contains(Index) : Index == ItemIndex; }
    public void set_Selected(int Index, bool Value) { if (MultiSelect) { if (Value) FSelected.Add(Index); else FSelected.Remove(Index); } else if (Value) ItemIndex = Index; else if (ItemIndex == Index) ItemIndex = -1; }
    public int SelCount { get { if (!MultiSelect) return -1; FSelected.RemoveWhere(i => i >= Items.Count); return FSelected.Count; } }
    public void SelectAll() { if (MultiSelect) for (int i = 0; i < Items.Count; i++) FSelected.Add(i); }
    public void ClearSelection() { FSelected.Clear(); if (!MultiSelect) ItemIndex = -1; }
    protected internal override void RowsMoved(int Index, int Delta)
    {
      base.RowsMoved(Index, Delta);
      var Kept = FSelected.Where(i => i < Index || i >= Index - System.Math.Min(Delta, 0)).Select(i => i < Index ? i : i + Delta).ToList();
      FSelected.Clear(); FSelected.UnionWith(Kept);
    }
    public int ItemAtPos(TPoint Pos, bool Existing) { int i = TopIndex + Pos.Y / System.Math.Max(1, ItemHeight); return i < Items.Count ? i : Existing ? -1 : Items.Count; }
    public TRect ItemRect(int Index) { int y = (Index - TopIndex) * ItemHeight; return new TRect(0, y, Width, y + ItemHeight); }
  }
  public class TListBox : TCustomListBox { public TListBox(Component AOwner) : base(AOwner) { } }
  /// <summary>The Outline unit's tree of text lines (070 names it in a file-content event).</summary>
  public partial class TOutline : TCustomListBox { public TOutline(Component AOwner) : base(AOwner) { } }
  /// <summary>TOutline's selected node (1-based, 0 none) and its nodes by index, read from the lines.</summary>
  public partial class TOutline { public int SelectedItem; public class TOutlineNode { public string Text; } public TOutlineNode get_Items(int Index) => new TOutlineNode { Text = Items[Index - 1] }; }
  /// <summary>OLE automation interface (System.IDispatch in Delphi for .NET).</summary>
  public interface IDispatch { }

  /// <summary>A list box with a check box per item; OnClickCheck fires on a user's toggle (ToggleItem).</summary>
  public class TCheckListBox : TCustomListBox
  {
    readonly List<bool> FDisabled = new List<bool>();
    public TCheckListBox(Component AOwner) : base(AOwner) { }
    public bool AllowGrayed, Flat = true;
    public TNotifyEvent OnClickCheck { get; set; }
    // States follow the item (kept by position in a list parallel to Items).
    readonly List<TCheckBoxState> FState = new List<TCheckBoxState>();
    void Fit() { while (FState.Count < Items.Count) FState.Add(TCheckBoxState.cbUnchecked); while (FDisabled.Count < Items.Count) FDisabled.Add(false); }
    public TCheckBoxState get_State(int Index) { Fit(); return FState[Index]; }
    public void set_State(int Index, TCheckBoxState Value) { Fit(); FState[Index] = Value; }
    public bool stored_Checked() { return true; }
    public bool get_Checked(int Index) { return get_State(Index) == TCheckBoxState.cbChecked; }
    public void set_Checked(int Index, bool Value) { set_State(Index, Value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked); }
    public bool get_ItemEnabled(int Index) { Fit(); return !FDisabled[Index]; }
    public void set_ItemEnabled(int Index, bool Value) { Fit(); FDisabled[Index] = !Value; }
    public void ToggleItem(int Index) { set_Checked(Index, !get_Checked(Index)); if (OnClickCheck != null) OnClickCheck(this); }
    protected internal override void RowsMoved(int Index, int Delta) { base.RowsMoved(Index, Delta); Move(FState, Index, Delta, TCheckBoxState.cbUnchecked); Move(FDisabled, Index, Delta, false); }
    static void Move<T>(List<T> Marks, int Index, int Delta, T Default) { int i = System.Math.Min(Index, Marks.Count); if (Delta > 0) Marks.Insert(i, Default); else Marks.RemoveRange(i, System.Math.Min(-Delta, Marks.Count - i)); }
  }

  public class TCustomGroupBox : TWinControl { public TCustomGroupBox(Component AOwner) : base(AOwner) { } }
  public class TGroupBox : TCustomGroupBox { public TGroupBox(Component AOwner) : base(AOwner) { } }

  /// <summary>A scroll bar: changing Position fires OnChange.</summary>
  public class TScrollBar : TWinControl
  {
    int FPosition;
    public TScrollBar(Component AOwner) : base(AOwner) { }
    public TScrollBarKind Kind; public int Min, Max = 100, SmallChange = 1, LargeChange = 1, PageSize;
    public TNotifyEvent OnChange { get; set; }
    public TScrollEvent OnScroll { get; set; }
    public int Position { get { return FPosition; } set { value = System.Math.Max(Min, System.Math.Min(Max, value)); if (FPosition != value) { FPosition = value; if (OnChange != null) OnChange(this); } } }
    public void SetParams(int APosition, int AMin, int AMax) { Min = AMin; Max = AMax; Position = APosition; }
  }
}
namespace Borland.Vcl
{
  /// <summary>FileCtrl's drive combo box and directory list (plain: they keep the chosen drive and directory).</summary>
  public class TDriveComboBox : TCustomComboBox { public TDriveComboBox(Component AOwner) : base(AOwner) { } public char Drive { get; set; } }
  public class TDirectoryListBox : TWinControl { public TDirectoryListBox(Component AOwner) : base(AOwner) { } public string Directory { get; set; } = ""; }
}
