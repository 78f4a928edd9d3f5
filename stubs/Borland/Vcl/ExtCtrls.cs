// Stand-in for VCL.NET's ExtCtrls, Buttons, Spin and Grids units (Borland.Vcl.ExtCtrls, Borland.Vcl.Buttons,
// Borland.Vcl.Samples.Spin, Borland.Vcl.Grids): TPanel, TImage, TShape, TBevel, TSplitter, TRadioGroup,
// TTimer, TPaintBox, TSpeedButton, TBitBtn, TSpinEdit, TStringGrid, TDrawGrid. Plain: they keep their
// properties, cells and items; a timer never ticks by itself (Timer() runs OnTimer); nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl.ExtCtrls { internal static class ExtCtrlsUnitMarker { } }
namespace Borland.Vcl.Buttons { internal static class ButtonsUnitMarker { } }
namespace Borland.Vcl.Samples.Spin { internal static class SpinUnitMarker { } }
namespace Borland.Vcl.Grids { internal static class GridsUnitMarker { } }

namespace Borland.Vcl
{
  public enum TShapeType { stRectangle, stSquare, stRoundRect, stRoundSquare, stEllipse, stCircle }
  public enum TBevelShape { bsBox, bsFrame, bsTopLine, bsBottomLine, bsLeftLine, bsRightLine, bsSpacer }
  public enum TBevelStyle { bsLowered, bsRaised }
  public enum TResizeStyle { rsNone, rsLine, rsUpdate, rsPattern }
  public enum TButtonLayout { blGlyphLeft, blGlyphRight, blGlyphTop, blGlyphBottom }
  public enum TBitBtnKind { bkCustom, bkOK, bkCancel, bkHelp, bkYes, bkNo, bkClose, bkAbort, bkRetry, bkIgnore, bkAll }
  public enum TButtonStyle { bsAutoDetect, bsWin31, bsNew }

  public class TCustomPanel : TWinControl
  {
    public class MetaTCustomPanel : Borland.Delphi.__na21253d601aa31a4612b438b
    { public MetaTCustomPanel() { FInstanceTypeHandle = typeof(TCustomPanel).TypeHandle; } public static MetaTCustomPanel Instance = new MetaTCustomPanel();
      public virtual object Create(System.ComponentModel.Component AOwner) { return System.Activator.CreateInstance(InstanceType, AOwner); } }
    public new class __nde9186c65e245920356fb073 : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __nde9186c65e245920356fb073 __nb235c1e93c71e7796b98d39c = new __nde9186c65e245920356fb073();
      public __nde9186c65e245920356fb073() { FInstanceTypeHandle = typeof(TCustomPanel).TypeHandle; }
    }
    public TCustomPanel(Component AOwner) : base(AOwner) { ControlStyle |= TControlStyle.csAcceptsControls; }
    public TAlignment Alignment = TAlignment.taCenter; public TBorderStyle BorderStyle; public bool FullRepaint = true, Locked;
    public TVerticalAlignment VerticalAlignment = TVerticalAlignment.taVerticalCenter;
    TCanvas FCanvas; public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    protected internal virtual void Paint() { }
  }
  public enum TVerticalAlignment { taAlignTop, taAlignBottom, taVerticalCenter }
  /// <summary>ExtCtrls' TNotebook: pages of which one (PageIndex) shows; nothing is drawn.</summary>
  public class TNotebook : TCustomControl { public int PageIndex; public TNotebook(System.ComponentModel.Component AOwner) : base(AOwner) { } }
  public class TPanel : TCustomPanel
  {
    public static readonly Borland.Delphi.__na21253d601aa31a4612b438b RttiInfo = new Borland.Delphi.__na21253d601aa31a4612b438b(typeof(TPanel));
    public new class __n861fcff202ffccfb11eab08b : TCustomPanel.__nde9186c65e245920356fb073
    {
      public static new __n861fcff202ffccfb11eab08b __nb235c1e93c71e7796b98d39c = new __n861fcff202ffccfb11eab08b();
      public __n861fcff202ffccfb11eab08b() { FInstanceTypeHandle = typeof(TPanel).TypeHandle; }
    }
    public TPanel(Component AOwner) : base(AOwner) { }
  }

  public enum TSizeStyle { ssAbsolute, ssPercent, ssAuto }
  public class TCellItem : TCollectionItem { public double Value; public TSizeStyle SizeStyle = TSizeStyle.ssPercent; }
  public class TCellCollection : TCollection
  {
    readonly List<TCellItem> FList = new List<TCellItem>();
    public int Count { get { return FList.Count; } }
    public TCellItem Add() { var c = new TCellItem { Index = FList.Count }; FList.Add(c); return c; }
    /// <summary>The rows and columns come from the form's layout (.dfm), which is not here: one asked for is made.</summary>
    public TCellItem get_Items(int Index) { while (FList.Count <= Index && Index < 64) Add(); return FList[Index]; }
    public TCellItem this[int Index] { get { return FList[Index]; } }
    public void Delete(int Index) { FList.RemoveAt(Index); }
    public void Clear() { FList.Clear(); }
  }
  public class TControlItem : TCollectionItem { public TControl Control; public int Column, Row, ColumnSpan = 1, RowSpan = 1; }
  public class TControlCollection : TCollection
  {
    readonly List<TControlItem> FList = new List<TControlItem>(); readonly TGridPanel FPanel;
    public TControlCollection(TGridPanel APanel) { FPanel = APanel; }
    public int Count { get { return FList.Count; } }
    public TControlItem get_Items(int Index) { return FList[Index]; }
    public TControlItem this[int Index] { get { return FList[Index]; } }
    /// <summary>A new item, as the .dfm reader adds one for each of the layout's placed controls (its Control, Column and Row follow).</summary>
    public TControlItem Add() { var i = new TControlItem { Index = FList.Count }; FList.Add(i); return i; }
    /// <summary>Places the control in the next free cell (row by row) when Column/Row are -1.</summary>
    public TControlItem AddControl(TControl AControl, int AColumn = -1, int ARow = -1)
    {
      int cols = System.Math.Max(1, FPanel.ColumnCollection.Count);
      if (AColumn < 0 || ARow < 0) { AColumn = FList.Count % cols; ARow = FList.Count / cols; }
      var i = new TControlItem { Control = AControl, Column = AColumn, Row = ARow, Index = FList.Count }; FList.Add(i);
      AControl.Parent = FPanel; return i;
    }
    public void RemoveControl(TControl AControl) { FList.RemoveAll(i => i.Control == AControl); }
    public void Clear() { FList.Clear(); }
  }
  /// <summary>A panel laid out in a grid of rows and columns (sizes kept, not applied).</summary>
  public class TGridPanel : TCustomPanel
  {
    public TGridPanel(Component AOwner) : base(AOwner) { ControlCollection = new TControlCollection(this); }
    public readonly TCellCollection ColumnCollection = new TCellCollection(), RowCollection = new TCellCollection();
    public readonly TControlCollection ControlCollection;
  }

  public class TImage : TGraphicControl
  {
    readonly TPicture FPicture = new TPicture();
    public TImage(Component AOwner) : base(AOwner) { }
    public TPicture Picture { get { return FPicture; } set { FPicture.Assign(value); } }
    public bool Stretch, Center, Proportional, IncrementalDisplay;
    public new TCanvas Canvas { get { return FPicture.Bitmap.Canvas; } }
  }

  public class TShape : TGraphicControl
  {
    public TShape(Component AOwner) : base(AOwner) { }
    public TShapeType Shape; public readonly TBrush Brush = new TBrush(); public readonly TPen Pen = new TPen();
  }

  public class TBevel : TGraphicControl
  {
    public TBevel(Component AOwner) : base(AOwner) { }
    public TBevelShape Shape; public TBevelStyle Style;
  }

  public class TPaintBox : TGraphicControl
  {
    public TPaintBox(Component AOwner) : base(AOwner) { }
    public TNotifyEvent OnPaint { get; set; }
    protected internal override void Paint() { if (OnPaint != null) OnPaint(this); }
  }

  public class TSplitter : TGraphicControl
  {
    public TSplitter(Component AOwner) : base(AOwner) { Align = TAlign.alLeft; Width = 3; }
    public int MinSize = 30; public bool AutoSnap = true, Beveled; public TResizeStyle ResizeStyle = TResizeStyle.rsPattern;
    public TNotifyEvent OnMoved { get; set; }
  }

  /// <summary>A group of radio buttons: setting ItemIndex fires OnClick (as in VCL). As VCL's group, it makes a radio button for
  /// each item, owned by the group (its Components) and its child; the chosen item's button is checked, a click on one picks it.</summary>
  public class TCustomRadioGroup : TWinControl
  {
    int FItemIndex = -1;
    public TCustomRadioGroup(Component AOwner) : base(AOwner) { ((TStringList)FItems).OnChange = Sender => UpdateButtons(); }
    readonly TStrings FItems = new TStringList();
    public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
    public int Columns = 1;
    public int ItemIndex { get { return FItemIndex < Items.Count ? FItemIndex : -1; } set { if (value < -1 || value >= Items.Count) value = -1; if (FItemIndex != value) { FItemIndex = value; CheckButtons(); Click(); } } }
    void UpdateButtons()
    {
      while (TComponentHelper.get_ComponentCount(this) < Items.Count) new TRadioButton(this) { Parent = this, OnClick = ButtonClick };
      while (TComponentHelper.get_ComponentCount(this) > Items.Count) TComponentHelper.get_Components(this, TComponentHelper.get_ComponentCount(this) - 1).Free();
      for (int i = 0; i < Items.Count; i++) ((TRadioButton)TComponentHelper.get_Components(this, i)).Caption = Items[i];
      CheckButtons();
    }
    void CheckButtons() { for (int i = 0; i < TComponentHelper.get_ComponentCount(this); i++) ((TRadioButton)TComponentHelper.get_Components(this, i)).Checked = i == ItemIndex; }
    void ButtonClick(object Sender) { for (int i = 0; i < TComponentHelper.get_ComponentCount(this); i++) if (TComponentHelper.get_Components(this, i) == Sender) ItemIndex = i; }
  }
  public class TRadioGroup : TCustomRadioGroup { public TRadioGroup(Component AOwner) : base(AOwner) { } }

  /// <summary>A timer that keeps Enabled/Interval; it does not tick by itself: Timer() runs OnTimer once.</summary>
  public class TTimer : TComponent
  {
    public TTimer(Component AOwner) : base(AOwner) { }
    public bool Enabled = true; public int Interval = 1000;
    public TNotifyEvent OnTimer { get; set; }
    public void Timer() { if (Enabled && OnTimer != null) OnTimer(this); }
  }

  public class TSpeedButton : TGraphicControl
  {
    protected internal TButtonState FState;
    readonly TBitmap FGlyph = new TBitmap();
    public TSpeedButton(Component AOwner) : base(AOwner) { }
    public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); } }
    public bool Down, Flat, AllowAllUp; public int GroupIndex, NumGlyphs = 1, Spacing = 4, Margin = -1;
    public TButtonLayout Layout;
    /// <summary>Grouped buttons toggle Down on a click, then OnClick runs.</summary>
    protected internal override void Click() { if (GroupIndex != 0) Down = AllowAllUp ? !Down : true; base.Click(); }
  }

  public class TBitBtn : TButton
  {
    readonly TBitmap FGlyph = new TBitmap();
    public TBitBtn(Component AOwner) : base(AOwner) { }
    public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); } }
    public TButtonLayout Layout; public int NumGlyphs = 1, Spacing = 4, Margin = -1; public TButtonStyle Style;
    TBitBtnKind FKind;
    public TBitBtnKind Kind { get { return FKind; } set { FKind = value; var mr = new[] { 0, 1, 2, 0, 6, 7, 0, 3, 4, 5, 8 }; if (value != TBitBtnKind.bkCustom) ModalResult = (TModalResult)mr[(int)value]; } }
  }

  // TSpinEdit: the product's own copy is built (015 src/Borland/Vcl/_..cs).
  public class TSpinButton : TWinControl { public TSpinButton(Component AOwner) : base(AOwner) { } public TWinControl FocusControl; TNotifyEvent FOnUpClick, FOnDownClick;
    public TNotifyEvent get_OnUpClick() { return FOnUpClick; } public void set_OnUpClick(TNotifyEvent Value) { FOnUpClick = Value; }
    public TNotifyEvent get_OnDownClick() { return FOnDownClick; } public void set_OnDownClick(TNotifyEvent Value) { FOnDownClick = Value; }
    public void UpClick() { if (FOnUpClick != null) FOnUpClick(this); } public void DownClick() { if (FOnDownClick != null) FOnDownClick(this); } }

  [Flags] public enum TGridOptions { None = 0, goFixedVertLine = 1, goFixedHorzLine = 2, goVertLine = 4, goHorzLine = 8, goRangeSelect = 16, goDrawFocusSelected = 32, goRowSizing = 64, goColSizing = 128, goRowMoving = 256, goColMoving = 512, goEditing = 1024, goTabs = 2048, goRowSelect = 4096, goAlwaysShowEditor = 8192, goThumbTracking = 16384 }
  public enum TGridOption { goFixedVertLine, goFixedHorzLine, goVertLine, goHorzLine, goRangeSelect, goDrawFocusSelected, goRowSizing, goColSizing, goRowMoving, goColMoving, goEditing, goTabs, goRowSelect, goAlwaysShowEditor, goThumbTracking }
  [Flags] public enum TGridDrawState { None = 0, gdSelected = 1, gdFocused = 2, gdFixed = 4 }
  public static class TGridDrawStateHelper { public const TGridDrawState gdSelected = TGridDrawState.gdSelected, gdFocused = TGridDrawState.gdFocused, gdFixed = TGridDrawState.gdFixed; }
  public enum TGridState { gsNormal, gsSelecting, gsRowSizing, gsColSizing, gsRowMoving, gsColMoving }
  public struct TGridRect { public int Left, Top, Right, Bottom; public TGridRect(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } }
  public struct TGridCoord { public int X, Y; }
  public delegate void TDrawCellEvent(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State);
  public delegate void TSelectCellEvent(object Sender, int ACol, int ARow, ref bool CanSelect);
  public delegate void TSetEditEvent(object Sender, int ACol, int ARow, string Value);
  public delegate void TGetEditEvent(object Sender, int ACol, int ARow, ref string Value);
  public delegate void TMovedEvent(object Sender, int FromIndex, int ToIndex);

  /// <summary>A grid: sizes, widths and the current cell; moving Row/Col runs OnSelectCell like VCL.</summary>
  public class TCustomGrid : TCustomControl
  {
    int FRowCount = 5, FColCount = 5, FRow, FCol, FFixedRows = 1, FFixedCols = 1;
    readonly Dictionary<int, int> FColWidths = new Dictionary<int, int>(), FRowHeights = new Dictionary<int, int>();
    /// <summary>The current cell starts at the first cell past the fixed ones, as VCL's constructor (Initialize) sets it.</summary>
    public TCustomGrid(Component AOwner) : base(AOwner) { Initialize(); }
    public int DefaultColWidth = 64, DefaultRowHeight = 24, GridLineWidth = 1, TopRow = 1, LeftCol = 1;
    /// <summary>As VCL's SetFixedRows/SetFixedCols (Initialize): the top left and the current cell move to the first cell
    /// that is not fixed, e.g. row 1 of a grid with one fixed row, column 0 of one without fixed columns.</summary>
    public int FixedRows { get { return FFixedRows; } set { if (FFixedRows != value) { FFixedRows = value; Initialize(); } } }
    public int FixedCols { get { return FFixedCols; } set { if (FFixedCols != value) { FFixedCols = value; Initialize(); } } }
    void Initialize() { LeftCol = FCol = FFixedCols; TopRow = FRow = FFixedRows; Selection = new TGridRect(FCol, FRow, FCol, FRow); }
    public TGridOptions Options = TGridOptions.goFixedVertLine | TGridOptions.goFixedHorzLine | TGridOptions.goVertLine | TGridOptions.goHorzLine | TGridOptions.goRangeSelect;
    public TColor FixedColor = TColor.clBtnFace; public bool DefaultDrawing = true, EditorMode;
    public TScrollStyle ScrollBars = TScrollStyle.ssBoth; public TBorderStyle BorderStyle = TBorderStyle.bsSingle;
    public TGridState FGridState;
    public TGridRect Selection;
    public TDrawCellEvent OnDrawCell { get; set; }
    public TSelectCellEvent OnSelectCell { get; set; }
    public TSetEditEvent OnSetEditText { get; set; }
    public TGetEditEvent OnGetEditText { get; set; }
    public TMovedEvent OnColumnMoved { get; set; }
    public TMovedEvent OnRowMoved { get; set; }
    public TNotifyEvent OnTopLeftChanged { get; set; }
    public virtual int RowCount { get { return FRowCount; } set { FRowCount = System.Math.Max(0, value); if (FRow >= FRowCount) FRow = System.Math.Max(0, FRowCount - 1); } }
    public virtual int ColCount { get { return FColCount; } set { FColCount = System.Math.Max(0, value); if (FCol >= FColCount) FCol = System.Math.Max(0, FColCount - 1); } }
    public int Row { get { return FRow; } set { MoveTo(FCol, value); } }
    public int Col { get { return FCol; } set { MoveTo(value, FRow); } }
    void MoveTo(int c, int r) { if (c != FCol || r != FRow) FocusCell(c, r, true); }
    protected internal virtual bool SelectCell(int ACol, int ARow) { bool ok = true; if (OnSelectCell != null) OnSelectCell(this, ACol, ARow, ref ok); return ok; }
    protected internal virtual void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState) { if (OnDrawCell != null) OnDrawCell(this, ACol, ARow, ARect, AState); }
    public int get_ColWidths(int Index) { int w; return FColWidths.TryGetValue(Index, out w) ? w : DefaultColWidth; }
    public void set_ColWidths(int Index, int Value) { FColWidths[Index] = Value; }
    public int get_RowHeights(int Index) { int h; return FRowHeights.TryGetValue(Index, out h) ? h : DefaultRowHeight; }
    public void set_RowHeights(int Index, int Value) { FRowHeights[Index] = Value; }
    public int VisibleRowCount { get { int n = 0, y = 0; for (int r = FixedRows; r < FRowCount; r++) { y += get_RowHeights(r) + GridLineWidth; if (y > Height) break; n++; } return n; } }
    public int VisibleColCount { get { int n = 0, x = 0; for (int c = FixedCols; c < FColCount; c++) { x += get_ColWidths(c) + GridLineWidth; if (x > Width) break; n++; } return n; } }
    public TRect CellRect(int ACol, int ARow) { int x = 0, y = 0; for (int c = 0; c < ACol; c++) x += get_ColWidths(c) + GridLineWidth; for (int r = 0; r < ARow; r++) y += get_RowHeights(r) + GridLineWidth; return new TRect(x, y, x + get_ColWidths(ACol), y + get_RowHeights(ARow)); }
    public void MouseToCell(int X, int Y, ref int ACol, ref int ARow)
    {
      ACol = -1; ARow = -1; int x = 0, y = 0;
      for (int c = 0; c < FColCount; c++) { x += get_ColWidths(c) + GridLineWidth; if (X < x) { ACol = c; break; } }
      for (int r = 0; r < FRowCount; r++) { y += get_RowHeights(r) + GridLineWidth; if (Y < y) { ARow = r; break; } }
    }
    public TGridCoord MouseCoord(int X, int Y) { int c = 0, r = 0; MouseToCell(X, Y, ref c, ref r); return new TGridCoord { X = c, Y = r }; }
    protected internal virtual void ColWidthsChanged() { }
    /// <summary>A click on a cell (VCL's MouseDown): it asks SelectCell even for the current cell, as VCL's MoveCurrent does.</summary>
    public void FocusCell(int ACol, int ARow, bool MoveAnchor) { if (SelectCell(ACol, ARow)) { FCol = ACol; FRow = ARow; Selection = new TGridRect(ACol, ARow, ACol, ARow); } }
    public void HideEditor() { EditorMode = false; }
    TInplaceEdit FInplaceEdit;
    /// <summary>As VCL's ShowEditor (UpdateEdit): where the cell can be edited, the grid's editor (made once by CreateEditor)
    /// takes the current cell.</summary>
    public void ShowEditor() { EditorMode = true; if (!CanEditShow()) return; if (FInplaceEdit == null) FInplaceEdit = CreateEditor(); FInplaceEdit.UpdateContents(); }
    /// <summary>As VCL's: a click on a cell past the fixed ones makes it the current cell (OnSelectCell may refuse it); with
    /// goEditing, a click on the current cell shows the editor.</summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      int c = 0, r = 0; MouseToCell(X, Y, ref c, ref r);
      if (c >= FFixedCols && r >= FFixedRows) { if ((Options & TGridOptions.goEditing) != 0 && c == FCol && r == FRow) ShowEditor(); else MoveTo(c, r); }
      base.MouseDown(Button, Shift, X, Y);
    }
    public TRect BoxRect(int ALeft, int ATop, int ARight, int ABottom) { TRect a = CellRect(ALeft, ATop), b = CellRect(ARight, ABottom); return new TRect(a.Left, a.Top, b.Right, b.Bottom); }
    protected internal void CalcDrawInfo(ref TGridDrawInfo DrawInfo) { DrawInfo.Horz.FixedCellCount = FixedCols; DrawInfo.Vert.FixedCellCount = FixedRows; DrawInfo.Horz.GridCellCount = FColCount; DrawInfo.Vert.GridCellCount = FRowCount; DrawInfo.Horz.GridBoundary = Width; DrawInfo.Vert.GridBoundary = Height; DrawInfo.Horz.EffectiveLineWidth = DrawInfo.Vert.EffectiveLineWidth = GridLineWidth; }
    protected internal virtual void RowHeightsChanged() { }
    protected internal virtual TInplaceEdit CreateEditor() { return new TInplaceEdit(this); }
    protected internal virtual bool CanEditShow() { return (Options & TGridOptions.goEditing) != 0 && (Options & TGridOptions.goRowSelect) == 0; }
    protected internal virtual void CalcSizingState(int X, int Y, ref TGridState State, ref int Index, ref int SizingPos, ref int SizingOfs, ref TGridDrawInfo FixedInfo) { State = TGridState.gsNormal; }
  }
  public struct TGridAxisDrawInfo { public int EffectiveLineWidth, FixedBoundary, GridBoundary, GridExtent, LastFullVisibleCell, FullVisBoundary, FixedCellCount, FirstGridCell, GridCellCount; }
  public struct TGridDrawInfo { public TGridAxisDrawInfo Horz, Vert; }
  /// <summary>The grid's cell editor.</summary>
  public class TInplaceEdit : TCustomMaskEdit { public TInplaceEdit(Component AOwner) : base(AOwner) { } protected internal virtual void UpdateContents() { } }

  public class TCustomDrawGrid : TCustomGrid { public TCustomDrawGrid(Component AOwner) : base(AOwner) { } }
  public class TDrawGrid : TCustomDrawGrid { public TDrawGrid(Component AOwner) : base(AOwner) { } }

  /// <summary>A string grid: cells and their objects kept by column and row.</summary>
  public class TStringGrid : TDrawGrid
  {
    readonly Dictionary<long, string> FCells = new Dictionary<long, string>(); readonly Dictionary<long, object> FObjects = new Dictionary<long, object>();
    public TStringGrid(Component AOwner) : base(AOwner) { }
    static long Key(int c, int r) { return ((long)c << 32) | (uint)r; }
    public string get_Cells(int ACol, int ARow) { string s; return FCells.TryGetValue(Key(ACol, ARow), out s) ? s : ""; }
    public void set_Cells(int ACol, int ARow, string Value) { FCells[Key(ACol, ARow)] = Value ?? ""; }
    public object get_Objects(int ACol, int ARow) { object o; return FObjects.TryGetValue(Key(ACol, ARow), out o) ? o : null; }
    public void set_Objects(int ACol, int ARow, object Value) { FObjects[Key(ACol, ARow)] = Value; }
    public TStrings get_Rows(int Index) { var s = new TStringList(); for (int c = 0; c < ColCount; c++) s.Add(get_Cells(c, Index)); return s; }
    public void set_Rows(int Index, TStrings Value) { for (int c = 0; c < ColCount; c++) set_Cells(c, Index, c < Value.Count ? Value[c] : ""); }
    public TStrings get_Cols(int Index) { var s = new TStringList(); for (int r = 0; r < RowCount; r++) s.Add(get_Cells(Index, r)); return s; }
    public void set_Cols(int Index, TStrings Value) { for (int r = 0; r < RowCount; r++) set_Cells(Index, r, r < Value.Count ? Value[r] : ""); }
  }
}
