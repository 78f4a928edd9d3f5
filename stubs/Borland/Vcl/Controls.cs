// Stand-in for VCL.NET's Controls unit (Borland.Vcl.Controls): TControl, TWinControl, TCustomControl,
// TGraphicControl and their enums, events and messages. Plain: controls keep their properties, items
// and events; nothing is drawn, no window handles exist.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;

[assembly: InternalsVisibleTo("AuditDelphiAssembly")]
[assembly: InternalsVisibleTo("AvvikAssembly")]
[assembly: InternalsVisibleTo("WeltaTix")]
[assembly: InternalsVisibleTo("Tests")]

namespace Borland.Vcl.Controls { internal static class ControlsUnitMarker { } }

namespace Borland.Vcl
{
  public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }
  [Flags] public enum TAnchors { None = 0, akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }
  public enum TAnchorKind { akLeft, akTop, akRight, akBottom }
  public enum TAlignment { taLeftJustify, taRightJustify, taCenter }
  public enum TLeftRight { taLeftJustify, taRightJustify }
  [Flags] public enum TControlState { csLButtonDown = 1, csClicked = 2, csPalette = 4, csReadingState = 8, csAlignmentNeeded = 16, csFocusing = 32, csCreating = 64, csPaintCopy = 128, csCustomPaint = 256, csDestroyingHandle = 512, csDocking = 1024 }
  /// <summary>Message numbers as some units name them.</summary>
  public static class WindowMessages { public const int CM_EXIT = 0xB000 + 19, CN_KEYDOWN = 0xBC00 + 0x100; }
  public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }
  public enum TBevelKind { bkNone, bkTile, bkSoft, bkFlat }
  [Flags] public enum TBevelEdges { None = 0, beLeft = 1, beTop = 2, beRight = 4, beBottom = 8 }
  public enum TBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
  public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
  public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }
  public enum TDragMode { dmManual, dmAutomatic }
  public enum TDragKind { dkDrag, dkDock }
  public enum TDragState { dsDragEnter, dsDragLeave, dsDragMove }
  public enum TBiDiMode { bdLeftToRight, bdRightToLeft, bdRightToLeftNoAlign, bdRightToLeftReadingOnly }
  public enum TMouseButton { mbLeft, mbRight, mbMiddle }
  public enum TCheckBoxState { cbUnchecked, cbChecked, cbGrayed }
  public enum TImeMode { imDisable, imClose, imOpen, imDontCare }
  public enum TEditCharCase { ecNormal, ecUpperCase, ecLowerCase }
  public interface IDesignerNotify { void Modified(); void Notification(System.ComponentModel.Component AnObject, TOperation Operation); }
  [Flags] public enum TShiftState { None = 0, ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }
  public static class TShiftStateHelper { public const TShiftState ssShift = TShiftState.ssShift, ssAlt = TShiftState.ssAlt, ssCtrl = TShiftState.ssCtrl; }
  [Flags] public enum TControlStyle { None = 0, csAcceptsControls = 1, csCaptureMouse = 2, csDesignInteractive = 4, csClickEvents = 8, csFramed = 16, csSetCaption = 32, csOpaque = 64, csDoubleClicks = 128, csFixedWidth = 256, csFixedHeight = 512, csNoDesignVisible = 1024, csReplicatable = 2048, csNoStdEvents = 4096, csDisplayDragImage = 8192, csReflector = 16384, csActionClient = 32768, csMenuEvents = 65536, csNeedsBorderPaint = 131072, csParentBackground = 262144 }
  /// <summary>A form's modal result: an integer (callers mix it with int and the Controls unit's mrXxx constants).</summary>
  public struct TModalResult : IEquatable<TModalResult>
  {
    readonly int V; TModalResult(int v) { V = v; }
    public static readonly TModalResult mrNone = 0, None = 0, mrOk = 1, mrOK = 1, MrOk = 1, OK = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;
    public static implicit operator TModalResult(int v) { return new TModalResult(v); }
    public static implicit operator int(TModalResult m) { return m.V; }
    public static bool operator ==(TModalResult a, TModalResult b) { return a.V == b.V; }
    public static bool operator !=(TModalResult a, TModalResult b) { return a.V != b.V; }
    public bool Equals(TModalResult o) { return V == o.V; }
    public override bool Equals(object o) { return o is TModalResult m && m.V == V; }
    public override int GetHashCode() { return V; }
    public override string ToString() { return V.ToString(); }
  }
  public enum TCursor : short { crDefault = 0, crNone = -1, crArrow = -2, crCross = -3, crIBeam = -4, crSize = -22, crSizeNESW = -6, crSizeNS = -7, crSizeNWSE = -8, crSizeWE = -9, crUpArrow = -10, crHourGlass = -11, crDrag = -12, crNoDrop = -13, crHSplit = -14, crVSplit = -15, crMultiDrag = -16, crSQLWait = -17, crNo = -18, crAppStart = -19, crHelp = -20, crHandPoint = -21, crSizeAll = -22 }

  public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
  public delegate void TKeyPressEvent(object Sender, ref char Key);
  public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
  public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
  public delegate void TMouseWheelEvent(object Sender, TShiftState Shift, int WheelDelta, TPoint MousePos, ref bool Handled);
  public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
  public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
  public delegate void TStartDragEvent(object Sender, ref TDragObject DragObject);
  public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
  public delegate void TStartDockEvent(object Sender, ref TDragDockObject DragObject);
  public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);
  public delegate void TCanResizeEvent(object Sender, ref int NewWidth, ref int NewHeight, ref bool Resize);
  public enum TMouseActivate { maDefault, maActivate, maActivateAndEat, maNoActivate, maNoActivateAndEat }
  public struct TAlignInfo { public TControl[] AlignList; public int ControlIndex; public TAlign Align; public int Scratch; }
  public delegate bool TAlignInsertBeforeEvent(TWinControl Sender, TControl C1, TControl C2);
  public delegate void TAlignPositionEvent(TWinControl Sender, TControl Control, ref int NewLeft, ref int NewTop, ref int NewWidth, ref int NewHeight, ref TRect AlignRect, TAlignInfo AlignInfo);
  public delegate void TDockDropEvent(object Sender, TDragDockObject Source, int X, int Y);
  public delegate void TDockOverEvent(object Sender, TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept);
  public delegate void TGetSiteInfoEvent(object Sender, TControl DockClient, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock);
  public delegate void TUnDockEvent(object Sender, TControl Client, TWinControl NewTarget, ref bool Allow);
  public delegate void TConstrainedResizeEvent(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight);
  public delegate void TMouseActivateEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y, int HitTest, ref TMouseActivate MouseActivate);

  public class TDragObject { }
  /// <summary>A tab position (Delphi's -1..32767 subrange); converts to and from int.</summary>
  public struct TTabOrder { readonly int V; TTabOrder(int v) { V = v; } public static implicit operator TTabOrder(int v) { return new TTabOrder(v); } public static implicit operator int(TTabOrder t) { return t.V; } public override string ToString() { return V.ToString(); } }
  /// <summary>Marks a string property as a caption / IME name (Delphi alias types).</summary>
  [AttributeUsage(AttributeTargets.All)] public sealed class TCaptionAttribute : Attribute { }
  [AttributeUsage(AttributeTargets.All)] public sealed class TImeNameAttribute : Attribute { }
  public class TMargins : TPersistent { public int Left = 3, Top = 3, Right = 3, Bottom = 3; public TMargins(TControl Control) { } }
  public class TDragDockObject : TDragObject { }

  /// <summary>A Windows message; Perform and WndProc pass it along, nothing reacts to it.</summary>
  public class TMessage
  {
    public uint Msg; public IntPtr WParam, LParam, Result;
    public TMessage() { }
    public TMessage(uint AMsg, IntPtr AWParam, IntPtr ALParam) { Msg = AMsg; WParam = AWParam; LParam = ALParam; }
    public ushort CharCode { get { return (ushort)WParam.ToInt64(); } set { WParam = new IntPtr(value); } }
  }
  public class TWMNoParams : TMessage { }
  public class TWMKey : TMessage { public TWMKey() { } public TWMKey(TMessage M) : base(M.Msg, M.WParam, M.LParam) { } public int KeyData { get { return (int)LParam.ToInt64(); } } }
  public class TWMKillFocus : TMessage { public IntPtr FocusedWnd { get { return WParam; } } }
  public class TWMSetFocus : TMessage { public IntPtr FocusedWnd { get { return WParam; } } }
  public class TWMCommand : TMessage { public ushort ItemID { get { return (ushort)WParam.ToInt64(); } } public ushort NotifyCode { get { return (ushort)(WParam.ToInt64() >> 16); } } public IntPtr Ctl { get { return LParam; } } }
  public class TWMSize : TMessage { public int SizeType { get { return (int)WParam.ToInt64(); } } public ushort Width { get { return (ushort)LParam.ToInt64(); } } public ushort Height { get { return (ushort)(LParam.ToInt64() >> 16); } } }
  public class TWMPaint : TMessage { public IntPtr DC { get { return WParam; } } }
  public class TWMEraseBkgnd : TMessage { public TMessage OriginalMessage => this; public IntPtr DC { get { return WParam; } } }
  public class TWMMouse : TMessage { public TWMMouse() { } public TWMMouse(TMessage M) : base(M.Msg, M.WParam, M.LParam) { } public int Keys { get { return (int)WParam.ToInt64(); } } public short XPos { get { return (short)LParam.ToInt64(); } } public short YPos { get { return (short)(LParam.ToInt64() >> 16); } } }
  public class TWMMeasureItem : TMessage { public tagMEASUREITEMSTRUCT MeasureItemStruct { get { return LParam == IntPtr.Zero ? default(tagMEASUREITEMSTRUCT) : (tagMEASUREITEMSTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(LParam, typeof(tagMEASUREITEMSTRUCT)); } set { if (LParam != IntPtr.Zero) System.Runtime.InteropServices.Marshal.StructureToPtr(value, LParam, false); } } }
  public class TWMWindowPosMsg : TMessage { public TWMWindowPosMsg() { } public TWMWindowPosMsg(TMessage M) : base(M.Msg, M.WParam, M.LParam) { } public tagWINDOWPOS WindowPos { get { return LParam == IntPtr.Zero ? default(tagWINDOWPOS) : (tagWINDOWPOS)System.Runtime.InteropServices.Marshal.PtrToStructure(LParam, typeof(tagWINDOWPOS)); } set { if (LParam != IntPtr.Zero) System.Runtime.InteropServices.Marshal.StructureToPtr(value, LParam, false); } } }
  public delegate void TMouseWheelUpDownEvent(object Sender, TShiftState Shift, TPoint MousePos, ref bool Handled);
  /// <summary>Delphi integer subrange types (bevel/border width, image index): convert to and from int.</summary>
  public struct TBevelWidth { readonly int V; TBevelWidth(int v) { V = v; } public static implicit operator TBevelWidth(int v) { return new TBevelWidth(v); } public static implicit operator int(TBevelWidth t) { return t.V; } }
  public struct TBorderWidth { readonly int V; TBorderWidth(int v) { V = v; } public static implicit operator TBorderWidth(int v) { return new TBorderWidth(v); } public static implicit operator int(TBorderWidth t) { return t.V; } }
  [AttributeUsage(AttributeTargets.All)] public sealed class TImageIndexAttribute : Attribute { }
  public struct TImageIndex { readonly int V; TImageIndex(int v) { V = v; } public static implicit operator TImageIndex(int v) { return new TImageIndex(v); } public static implicit operator int(TImageIndex t) { return t.V; } }
  public class TDragControlObject : TDragObject { public TControl Control; public TDragControlObject(TControl AControl) { Control = AControl; } }
  public class THintWindow : TCustomControl
  {
    public new class __n217e352e9b8b2769e62aaf87 : TWinControl.__n5ba6374a88a2a02f3be7817a
    {
      public static new __n217e352e9b8b2769e62aaf87 __nb235c1e93c71e7796b98d39c = new __n217e352e9b8b2769e62aaf87();
      public __n217e352e9b8b2769e62aaf87() { FInstanceTypeHandle = typeof(THintWindow).TypeHandle; }
    }
    public THintWindow(Component AOwner) : base(AOwner) { } public virtual void ActivateHint(TRect Rect, string AHint) { Caption = AHint; } public virtual TRect CalcHintRect(int MaxWidth, string AHint, object AData) { return new TRect(0, 0, System.Math.Min(MaxWidth, (AHint ?? "").Length * 7), 16); } public void ReleaseHandle() { } }
  public struct TCreateParams { public string Caption; public int Style, ExStyle, X, Y, Width, Height; public IntPtr WndParent; public TWndClassInfo WindowClass; }
  /// <summary>The window class part of TCreateParams (its class style bits, CS_...).</summary>
  public struct TWndClassInfo { public uint style; }

  /// <summary>TConstraintSize: the integer type of the size constraints (casts to and from int).</summary>
  public struct TConstraintSize { int v; public static implicit operator int(TConstraintSize c) { return c.v; } public static implicit operator TConstraintSize(int i) { return new TConstraintSize { v = i }; } }
  public class TSizeConstraints : TPersistent
  {
    public int MinWidth, MinHeight, MaxWidth, MaxHeight;
    public TSizeConstraints(TControl Control) { }
    public override void Assign(MarshalByRefObject Source) { var c = Source as TSizeConstraints; if (c != null) { MinWidth = c.MinWidth; MinHeight = c.MinHeight; MaxWidth = c.MaxWidth; MaxHeight = c.MaxHeight; } }
  }

  public class TControl : TComponent
  {
    public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
    // VCL message handlers that descendants call through base (plain: no window messages here).
    public TControlState ControlState;
    public bool DesktopFont;
    public IntPtr Perform(uint Msg, IntPtr WParam, ref object LParam) { return Perform(Msg, WParam, IntPtr.Zero); }
    public virtual void DefaultHandler(ref object Message) { }
    public virtual void CMTextChanged(ref TMessage Message) { }
    public virtual void CMEnabledChanged(ref TMessage Message) { }
    public virtual void CMVisibleChanged(ref TMessage Message) { }
    public virtual void CMMouseEnter(ref TMessage Message) { }
    public virtual void CMFontChanged(ref TMessage Message) { }
    public virtual void CMShowingChanged(ref TMessage Message) { }
    public virtual void WMLButtonDblClk(ref TWMMouse Message) { }
    public class __n4ca8c4fc9c8d6b046098b255 : __na21253d601aa31a4612b438b
    {
      public static new __n4ca8c4fc9c8d6b046098b255 __nb235c1e93c71e7796b98d39c = new __n4ca8c4fc9c8d6b046098b255();
      public __n4ca8c4fc9c8d6b046098b255() { FInstanceTypeHandle = typeof(TControl).TypeHandle; }
      public virtual object __n44d8890f883820620ec58307(Component AOwner) { return CreateInstance(AOwner); }
      public object Create(Component AOwner) { return __n44d8890f883820620ec58307(AOwner); }
      /// <summary>The same virtual constructor under the name some callers' class factories override.</summary>
      public virtual object CreateInstance(Component AOwner) { return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner); }
    }
    public static string ClassName(__na21253d601aa31a4612b438b AClass) { return AClass == null ? "" : Type.GetTypeFromHandle(FieldOf(AClass)).Name; }
    static RuntimeTypeHandle FieldOf(__na21253d601aa31a4612b438b c) { return (RuntimeTypeHandle)typeof(__na21253d601aa31a4612b438b).GetField("FInstanceTypeHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(c); }
    public string ClassName() { return GetType().Name; }
    /// <summary>ClassName called with the control itself as Self (the frames' help-id lookups).</summary>
    public static string ClassName(TControl Self) { return Self == null ? "" : Self.GetType().Name; }
    public static Type ClassInfo(__na21253d601aa31a4612b438b AClass) { return Type.GetTypeFromHandle(FieldOf(AClass)); }

    public static readonly TApplication Application = new TApplication(null);
    public static readonly TScreen Screen = new TScreen(null);
    TWinControl FParent; string FText = ""; bool FVisible = true, FEnabled = true;
    int FLeft, FTop, FWidth, FHeight; TFont FFont; TColor FColor = TColor.clBtnFace;
    public TControl(Component AOwner) : base(AOwner) { ControlStyle = TControlStyle.csClickEvents | TControlStyle.csCaptureMouse | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks; }

    public TWinControl Parent { get { return FParent; } set { SetParent(value); } }
    protected internal virtual void SetParent(TWinControl AParent)
    {
      if (FParent == AParent) return;
      if (FParent != null) FParent.FControls.Remove(this);
      FParent = AParent;
      if (AParent != null) AParent.FControls.Add(this);
    }
    public IntPtr ParentWindow { get; set; }
    public int Left { get { return FLeft; } set { SetBounds(value, FTop, FWidth, FHeight); } }
    public int Top { get { return FTop; } set { SetBounds(FLeft, value, FWidth, FHeight); } }
    public int Width { get { return FWidth; } set { SetBounds(FLeft, FTop, value, FHeight); } }
    public int Height { get { return FHeight; } set { SetBounds(FLeft, FTop, FWidth, value); } }
    public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
    {
      bool resized = AWidth != FWidth || AHeight != FHeight;
      FLeft = ALeft; FTop = ATop; FWidth = AWidth; FHeight = AHeight;
      if (resized) Resize();
    }
    public TRect BoundsRect { get { return new TRect(FLeft, FTop, FLeft + FWidth, FTop + FHeight); } set { SetBounds(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top); } }
    public int ClientWidth { get { return FWidth; } set { Width = value; } }
    public int ClientHeight { get { return FHeight; } set { Height = value; } }
    public TRect ClientRect { get { return GetClientRect(); } }
    public virtual TRect GetClientRect() { return new TRect(0, 0, FWidth, FHeight); }
    public TPoint ClientToScreen(TPoint P) { var c = this; int x = P.X, y = P.Y; while (c != null) { x += c.FLeft; y += c.FTop; c = c.FParent; } return new TPoint(x, y); }
    public TPoint ScreenToClient(TPoint P) { var o = ClientToScreen(new TPoint(0, 0)); return new TPoint(P.X - o.X, P.Y - o.Y); }
    public bool Visible { get { return FVisible; } set { if (FVisible != value) { VisibleChanging(); FVisible = value; VisibleChanged(); } } }
    protected internal virtual void VisibleChanging() { }
    protected internal virtual void VisibleChanged() { }
    public bool Showing { get { return FVisible && (FParent == null || FParent.Showing); } }
    public virtual bool Enabled { get { return FEnabled; } set { FEnabled = value; } }
    public string Caption { get { return GetText(); } set { SetText(value); } }
    public string Text { get { return GetText(); } set { SetText(value); } }
    protected internal virtual string GetText() { return FText; }
    protected internal virtual void SetText(string Value) { Value = Value ?? ""; if (FText == Value) return; FText = Value; TextChanged(); }
    protected internal virtual void TextChanged() { }
    public TFont Font { get { if (FFont == null) FFont = new TFont(); return FFont; } set { Font.Assign(value); } }
    public TColor Color { get { return FColor; } set { FColor = value; } }
    public bool ParentFont = true, ParentColor, ParentShowHint = true, ShowHint, AutoSize, Transparent, IsControl, DockSite;
    public string Hint = "";
    public TAlign Align;
    public TAnchors Anchors = TAnchors.akLeft | TAnchors.akTop;
    public TCursor Cursor, DragCursor = TCursor.crDrag;
    public TDragMode DragMode; public TDragKind DragKind;
    public TBiDiMode BiDiMode; public bool ParentBiDiMode = true, AlignWithMargins;
    TMargins FMargins; public TMargins Margins { get { return FMargins ?? (FMargins = new TMargins(this)); } set { var m = Margins; m.Left = value.Left; m.Top = value.Top; m.Right = value.Right; m.Bottom = value.Bottom; } }
    public TControlStyle ControlStyle;
    public int HelpContext; public string HelpKeyword = "";
    public TPopupMenu PopupMenu;
    TSizeConstraints FConstraints;
    public TSizeConstraints Constraints { get { return FConstraints ?? (FConstraints = new TSizeConstraints(this)); } set { Constraints.Assign(value); } }
    // The .dfm "stored" specifiers: every published property is stored.
    public bool stored_Anchors() { return true; } public bool stored_Visible() { return true; } public bool stored_Enabled() { return true; }
    public bool stored_Font() { return true; } public bool stored_ShowHint() { return true; } public bool stored_OnClick() { return true; }
    public bool stored_Ctl3D() { return true; } public bool stored_Color() { return true; } public bool stored_BiDiMode() { return true; }
    public bool stored_Caption() { return true; } public bool stored_Hint() { return true; } public bool stored_Transparent() { return true; }
    TBasicAction FAction;
    public TBasicAction Action { get { return FAction; } set { FAction = value; if (value is TAction a) { Caption = a.Caption; Enabled = a.Enabled; Visible = a.Visible; Hint = a.Hint; } } }
    public TNotifyEvent OnClick { get; set; }
    public TNotifyEvent OnDblClick { get; set; }
    public TNotifyEvent OnResize { get; set; }
    public TConstrainedResizeEvent OnConstrainedResize { get; set; }
    public TCanResizeEvent OnCanResize { get; set; }
    public TMouseEvent OnMouseDown { get; set; }
    public TMouseEvent OnMouseUp { get; set; }
    public TMouseMoveEvent OnMouseMove { get; set; }
    public TNotifyEvent OnMouseEnter { get; set; }
    public TNotifyEvent OnMouseLeave { get; set; }
    public TDragDropEvent OnDragDrop { get; set; }
    public TDragOverEvent OnDragOver { get; set; }
    public TStartDragEvent OnStartDrag { get; set; }
    public TEndDragEvent OnEndDrag { get; set; }
    public TStartDockEvent OnStartDock { get; set; }
    public TEndDragEvent OnEndDock { get; set; }
    public TContextPopupEvent OnContextPopup { get; set; }
    public TMouseWheelEvent OnMouseWheel { get; set; }
    public TMouseWheelUpDownEvent OnMouseWheelDown { get; set; }
    public TMouseWheelUpDownEvent OnMouseWheelUp { get; set; }

    /// <summary>Runs the action or the OnClick event, as a click on the control does.</summary>
    protected internal virtual void Click()
    {
      if (OnClick != null) OnClick(this);
      else if (FAction != null) FAction.Execute();
    }
    protected internal virtual void DblClick() { if (OnDblClick != null) OnDblClick(this); }
    protected internal virtual void Resize() { if (OnResize != null) OnResize(this); }
    protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) { if (OnMouseDown != null) OnMouseDown(this, Button, Shift, X, Y); }
    protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) { if (OnMouseUp != null) OnMouseUp(this, Button, Shift, X, Y); }
    protected internal virtual void MouseMove(TShiftState Shift, int X, int Y) { if (OnMouseMove != null) OnMouseMove(this, Shift, X, Y); }
    protected internal virtual void ChangeScale(int M, int D) { }
    protected internal virtual void WndProc(ref TMessage Message) { }
    protected internal virtual bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos) => false;
    protected internal virtual bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos) => false;
    public virtual void Dispatch(ref TMessage Message) { WndProc(ref Message); }
    public IntPtr Perform(uint Msg, IntPtr WParam, IntPtr LParam) { var m = new TMessage(Msg, WParam, LParam); WndProc(ref m); return m.Result; }
    public IntPtr Perform(uint Msg, int WParam, int LParam) { return Perform(Msg, new IntPtr(WParam), new IntPtr(LParam)); }
    public virtual void Show() { Visible = true; }
    public virtual void Hide() { Visible = false; }
    public virtual void Refresh() { }
    public virtual void Repaint() { }
    public virtual void Invalidate() { }
    public virtual void Update() { }
    public void BringToFront() { }
    public virtual void InitiateAction() { }
    public void SendToBack() { }
    public void BeginDrag(bool Immediate, int Threshold = -1) { }
    public void EndDrag(bool Drop) { }
    public bool Dragging() { return false; }
    public bool UseRightToLeftAlignment() { return false; }
    public int DrawTextBiDiModeFlags(int Flags) { return Flags; }
    public override void Destroy() { Parent = null; base.Destroy(); }
  }

  public class TWinControl : TControl
  {
    public TBrush Brush = new TBrush(); protected internal bool FDoubleBuffered;
    public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message) { }
    public virtual void WMSize(ref TWMSize Message) { }
    public virtual void CMEnter(ref TWMNoParams Message) { }
    public virtual void CMExit(ref TWMNoParams Message) { }
    public virtual void CNKeyDown(ref TWMKey Message) { }
    public virtual void WMCommand(ref TWMCommand Message) { }
    public virtual void WMKillFocus(ref TWMKillFocus Message) { }
    public virtual void WMSetFocus(ref TWMSetFocus Message) { }
    /// <summary>The class reference under the name class-reference halves derive from: creates the control with its owner.</summary>
    public class __Fields : __na21253d601aa31a4612b438b
    {
      public static __Fields __Instance = new __Fields(typeof(TWinControl));
      public __Fields() { } protected __Fields(Type t) : base(t) { }
      public virtual object __Create(Component AOwner) => Activator.CreateInstance(InstanceType, AOwner);
    }
    public new class __n5ba6374a88a2a02f3be7817a : TControl.__n4ca8c4fc9c8d6b046098b255
    {
      public static new __n5ba6374a88a2a02f3be7817a __nb235c1e93c71e7796b98d39c = new __n5ba6374a88a2a02f3be7817a();
      public __n5ba6374a88a2a02f3be7817a() { FInstanceTypeHandle = typeof(TWinControl).TypeHandle; }
    }
    internal readonly List<TControl> FControls = new List<TControl>();
    public TWinControl(Component AOwner) : base(AOwner) { }
    public int ControlCount { get { return FControls.Count; } }
    public TControl get_Controls(int Index) { return FControls[Index]; }
    public void InsertControl(TControl AControl) { AControl.Parent = this; }
    public void RemoveControl(TControl AControl) { if (AControl.Parent == this) AControl.Parent = null; }
    public bool ContainsControl(TControl Control) { for (var c = Control; c != null; c = c.Parent) if (c == this) return true; return false; }
    public TControl FindChildControl(string ControlName) { return FControls.Find(c => string.Equals(c.Name, ControlName, StringComparison.OrdinalIgnoreCase)); }
    public void GetTabOrderList(System.Collections.IList List) { foreach (var c in FControls) if (c is TWinControl w) { if (w.TabStop) List.Add(w); w.GetTabOrderList(List); } }
    public virtual void GetTabOrderList(TList List) { var l = new System.Collections.ArrayList(); GetTabOrderList(l); foreach (var c in l) List.Add(c); }
    /// <summary>The windowed control after (or before) CurControl among all below this one, in child order, wrapping round.</summary>
    public TWinControl FindNextControl(TWinControl CurControl, bool GoForward, bool CheckTabStop, bool CheckParent)
    {
      var l = new List<TWinControl>(); CollectWinControls(this, l);
      int i = l.IndexOf(CurControl);
      for (int n = 0; n < l.Count; n++)
      {
        i = GoForward ? (i + 1) % l.Count : (i <= 0 ? l.Count - 1 : i - 1);
        if ((!CheckTabStop || l[i].TabStop) && (!CheckParent || l[i].Parent == this)) return l[i];
      }
      return null;
    }
    static void CollectWinControls(TWinControl p, List<TWinControl> l) { foreach (var c in p.FControls) if (c is TWinControl w) { l.Add(w); CollectWinControls(w, l); } }
    public void DisableAlign() { } public void EnableAlign() { } public void Realign() { }
    public void UpdateBounds() { }
    public IntPtr Handle { get { return IntPtr.Zero; } }
    public bool HandleAllocated() { return false; }
    public void HandleNeeded() { }
    protected internal virtual void CreateWnd() { }
    protected internal virtual void DestroyWnd() { }
    protected internal virtual void CreateParams(ref TCreateParams Params) { }
    public bool TabStop = true, DoubleBuffered, ParentBackground = true, ParentCtl3D = true, Ctl3D = true;
    public TTabOrder TabOrder; public int BorderWidth;
    public TImeMode ImeMode = TImeMode.imDontCare; public string ImeName = "";
    public TBevelCut BevelInner, BevelOuter = TBevelCut.bvRaised;
    public TBevelKind BevelKind; public TBevelEdges BevelEdges = TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom;
    public int BevelWidth = 1;
    public TNotifyEvent OnEnter { get; set; }
    public TNotifyEvent OnExit { get; set; }
    public TKeyEvent OnKeyDown { get; set; }
    public TKeyEvent OnKeyUp { get; set; }
    public TKeyPressEvent OnKeyPress { get; set; }
    public TAlignInsertBeforeEvent OnAlignInsertBefore { get; set; }
    public TAlignPositionEvent OnAlignPosition { get; set; }
    public TDockDropEvent OnDockDrop { get; set; }
    public TDockOverEvent OnDockOver { get; set; }
    public TGetSiteInfoEvent OnGetSiteInfo { get; set; }
    public TUnDockEvent OnUnDock { get; set; }
    public TMouseActivateEvent OnMouseActivate { get; set; }
    public virtual bool CanFocus() { for (TControl c = this; c != null; c = c.Parent) if (!c.Visible || !c.Enabled) return false; return true; }
    public virtual bool Focused() { var f = GetParentForm(this); return f != null && f.ActiveControl == this; }
    /// <summary>Makes this control the form's active control (entering fires OnEnter, the one left fires OnExit).</summary>
    public virtual void SetFocus() { var f = GetParentForm(this); if (f != null) f.ActiveControl = this; }
    internal static TCustomForm GetParentForm(TControl c) { while (c != null && !(c is TCustomForm)) c = c.Parent; return (TCustomForm)c; }
    protected internal virtual void DoEnter() { if (OnEnter != null) OnEnter(this); }
    protected internal virtual void DoExit() { if (OnExit != null) OnExit(this); }
    protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift) { if (OnKeyDown != null) OnKeyDown(this, ref Key, Shift); }
    protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift) { if (OnKeyUp != null) OnKeyUp(this, ref Key, Shift); }
    protected internal virtual void KeyPress(ref char Key) { if (OnKeyPress != null) OnKeyPress(this, ref Key); }
    protected internal virtual void Select() { SetFocus(); }
    /// <summary>Focuses the first tab stop inside (VCL's SelectFirst).</summary>
    public void SelectFirst() { var l = new List<TWinControl>(); GetTabOrderList(l); if (l.Count > 0) l[0].SetFocus(); }
    public virtual void PaintTo(IntPtr DC, int X, int Y) { }
    protected internal virtual void PaintWindow(IntPtr DC) { }
    public virtual void MouseWheelHandler(ref TMessage Message) { }
    public virtual void CMDialogKey(ref TWMKey Message) { }
    public override void Destroy() { foreach (var c in FControls.ToArray()) c.Parent = null; base.Destroy(); }
  }

  /// <summary>A windowed control with a canvas; Paint is called by code only.</summary>
  public class TCustomControl : TWinControl
  {
    TCanvas FCanvas;
    public TCustomControl(Component AOwner) : base(AOwner) { }
    public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    protected internal virtual void Paint() { }
  }

  public class TGraphicControl : TControl
  {
    public class MetaTGraphicControl : TControl.__n4ca8c4fc9c8d6b046098b255
    { public MetaTGraphicControl() { FInstanceTypeHandle = typeof(TGraphicControl).TypeHandle; } public static MetaTGraphicControl Instance = new MetaTGraphicControl();
      public virtual object Create(System.ComponentModel.Component AOwner) { return System.Activator.CreateInstance(InstanceType, AOwner); } }
    TCanvas FCanvas;
    public TGraphicControl(Component AOwner) : base(AOwner) { }
    public TGraphicControl() : this(null) { }
    public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }
    protected internal virtual void Paint() { }
  }

  public class TControlCanvas : TCanvas { public TControl Control; }
  public enum TDrawingStyle { dsFocus, dsSelected, dsNormal, dsTransparent }
  public class TImageList : TCustomImageList { public TImageList(Component AOwner) : base(AOwner) { } }
  /// <summary>The image list's base, as callers cast to it (ScaleUtilsUnit).</summary>
  public class TCustomImageList : TComponent
  {
    public int Width = 16, Height = 16, Count; public bool Masked = true; public TDrawingStyle DrawingStyle = TDrawingStyle.dsNormal;
    public TCustomImageList(Component AOwner) : base(AOwner) { }
    public bool GetBitmap(int Index, TBitmap Image) { return Index >= 0 && Index < Count; }
    public void GetIcon(int Index, TIcon Image) { }
    public int Add(TBitmap Image, TBitmap Mask) { return Count++; }
    public int AddMasked(TBitmap Image, TColor MaskColor) { return Count++; }
    public int AddIcon(TIcon Image) { return Count++; }
    public void Delete(int Index) { if (Count > 0) Count--; }
    public void Remove(int Index) { Delete(Index); }
    public void Clear() { Count = 0; }
    public void Draw(TCanvas Canvas, int X, int Y, int Index, bool Enabled = true) { }
    public override void Assign(MarshalByRefObject Source) { var s = Source as TCustomImageList; if (s != null) { Width = s.Width; Height = s.Height; Count = s.Count; } }
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The Controls unit's routines and constants.</summary>
  public static class Controls
  {
    public const int CM_ENTER = 0xB000 + 18, CM_EXIT = 0xB000 + 19;
    public const int CM_DIALOGKEY = 0xB000 + 5, CM_WANTSPECIALKEY = 0xB000 + 30;
    public static bool NewStyleControls = true;
    public const int mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7, mrAll = 8, mrNoToAll = 9, mrYesToAll = 10;
    public const TCursor crDefault = TCursor.crDefault, crArrow = TCursor.crArrow, crHourGlass = TCursor.crHourGlass, crHandPoint = TCursor.crHandPoint, crIBeam = TCursor.crIBeam, crSQLWait = TCursor.crSQLWait, crDrag = TCursor.crDrag, crNoDrop = TCursor.crNoDrop;
    public static TMouse Mouse = new TMouse();
    public static TCustomForm GetParentForm(TControl Control) { return TWinControl.GetParentForm(Control); }
    public static TWinControl FindControl(IntPtr Handle) { return null; }
    public static TWinControl FindVCLWindow(TPoint Pos) { return null; }
    public static void __NamespaceInitializer__() { }
  }
}
namespace Borland.Vcl
{
  /// <summary>The members of TShiftState by ordinal (Delphi's enum behind the set): bit n of the set is member n.</summary>
  public enum TShiftStateEnum { ssShift, ssAlt, ssCtrl, ssLeft, ssRight, ssMiddle, ssDouble }
}
namespace Borland.Vcl
{
  /// <summary>The drawing state of a speed or bitmap button (Buttons unit).</summary>
  public enum TButtonState { bsUp, bsDisabled, bsDown, bsExclusive }
}
