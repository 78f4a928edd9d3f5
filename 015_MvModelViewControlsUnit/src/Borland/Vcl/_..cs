/*
 * An integer spin edit: a text edit whose Text holds a number, with a child spin button on its
 * right whose up and down clicks add or subtract FIncrement. Reading Value parses Text and falls
 * back to FMinValue if parsing fails. Writing it clamps through CheckValue and formats the result
 * back into Text. SetEditRect needs a window handle, so it runs from CreateWnd and WMSize. WMSize
 * also enforces a font-based minimum height and repositions the button. Key, paste and cut
 * handlers filter input by EditorEnabled and ReadOnly, and most remaining members republish
 * inherited properties and events.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Vcl

{

using Borland.Delphi;
using Borland.Vcl.Units;

[TUnitNameAttribute("Borland.Vcl.NJSpin")]

public class TSpinEdit : TCustomEdit

{

/// <summary>
/// Lower bound used by CheckValue, and the value GetValue returns when Text does not parse; the
/// constructor leaves it at 0.
/// </summary>
internal int FMinValue;

/// <summary>
/// Upper bound; while it equals FMinValue (both start at 0) CheckValue does no clamping at all.
/// </summary>
internal int FMaxValue;

/// <summary>
/// Step used by UpClick and DownClick; the constructor sets it to 1, and neither the constructor
/// nor the Increment setter checks its sign or zero.
/// </summary>
internal int FIncrement;

/// <summary>
/// Created in the constructor, but null before that assignment and after Destroy, which is why
/// WMSize tests it.
/// </summary>
internal TSpinButton FButton;

/// <summary>
/// When false, KeyPress only passes codes below 32 other than 8, 13 and 46, and paste and cut are
/// ignored; arrow keys still step through KeyDown.
/// </summary>
internal bool FEditorEnabled;

/// <summary>
/// The first metrics come from the screen DC's current font, the second from this control's font;
/// the smaller height plus a quarter of it, the control font height and four times a system metric
/// give the result. Example: default 16, control font 13 gives 13 + 13/4 (3) + 2 = 18, plus the
/// metric term.
/// </summary>
internal int GetMinHeight()

{

int Result;

IntPtr DC;

tagTEXTMETRIC SaveFont;

IntPtr SysFont;

tagTEXTMETRIC SysMetrics;

DC = Windows.GetDC(IntPtr.Zero);

Windows.GetTextMetrics(DC, out SaveFont);

SysFont = Windows.SelectObject(DC, Font.Handle);

Windows.GetTextMetrics(DC, out SysMetrics);

// Reselects the DC's previous object before the DC is released, so the shared screen DC is
// returned unchanged.
Windows.SelectObject(DC, SysFont);

Windows.ReleaseDC(IntPtr.Zero, DC);

Result = SaveFont.tmHeight;

if (Result > SysMetrics.tmHeight)

Result = SysMetrics.tmHeight;

Result = SysMetrics.tmHeight + Result / 4 + (Windows.GetSystemMetrics(6) << 2) + 2;

return Result;

}

/// <summary>
/// Any exception from the parse yields FMinValue. The parsed number is not clamped, so typed text
/// above MaxValue is returned as is until CMExit or a step rewrites it.
/// </summary>
internal int GetValue()

{

int Result;

try
{

Result = Units.SysUtils.StrToInt(Text);

}

catch (Exception)

{

Result = FMinValue;

}

return Result;

}

/// <summary>
/// Example with min 0 and max 10: 15 becomes 10, -3 becomes 0 and 7 stays 7; with min and max both
/// 0, 15 stays 15.
/// </summary>
internal int CheckValue(int NewValue)

{

int Result;

Result = NewValue;

if (FMaxValue != FMinValue)

{

if (NewValue < FMinValue)

Result = FMinValue;

else

if (NewValue > FMaxValue)

Result = FMaxValue;

}

return Result;

}

internal void SetValue(int NewValue)

{

Text = Units.SysUtils.IntToStr(CheckValue(NewValue));

}

/// <summary>
/// Requires a window handle. It rebuilds the edit's formatting rectangle to span the client area
/// except the button and a 2-pixel gap, so typed text stops before the button.
/// </summary>
internal void SetEditRect()

{

TRect R;

IntPtr MemHandle, Rect;

R = new TRect();

// SendMessage takes a pointer, so the rectangle is marshaled into unmanaged memory and copied back
// after EM_GETRECT; the finally block frees the buffer even if a call throws.
MemHandle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TRect)));

Rect = MemHandle;

try
{

Marshal.StructureToPtr(R, Rect, false);

Windows.SendMessage(Handle, Windows.EM_GETRECT, IntPtr.Zero, Rect);

R = (TRect) Marshal.PtrToStructure(Rect, typeof(TRect));

R.Bottom = ClientHeight + 1;

R.Right = ClientWidth - FButton.Width - 2;

R.Top = 0;

R.Left = 0;

Marshal.StructureToPtr(R, Rect, false);

// EM_SETRECTNP sets the rectangle without repainting; it only takes effect because CreateParams
// adds ES_MULTILINE.
Windows.SendMessage(Handle, Windows.EM_SETRECTNP, IntPtr.Zero, Rect);

Windows.SendMessage(Handle, Windows.EM_GETRECT, IntPtr.Zero, Rect);

}

finally
{

Marshal.FreeHGlobal(MemHandle);

}

}

/// <summary>
/// If the new height is below GetMinHeight, only Height is corrected, and button placement and the
/// edit rectangle are skipped in this call. Otherwise the button sits 5 pixels in from the right at
/// full height minus 5 when 3D styling applies, or flush right from y 1 at height minus 3.
/// </summary>
[MessageMethod(Windows.WM_SIZE)]

public virtual void WMSize(ref TWMSize Message)

{

int H;

base.WMSize(ref Message);

H = GetMinHeight();

if (Height < H)

Height = H;

else

if (FButton != null)

{

if (Units.Controls.NewStyleControls && Ctl3D)

FButton.SetBounds(Width - FButton.Width - 5, 0, FButton.Width, Height - 5);

else

FButton.SetBounds(Width - FButton.Width, 1, FButton.Width, Height - 3);

SetEditRect();

}

}

/// <summary>
/// Selects all text on entry when AutoSelect is on and the lowest ControlState bit is clear, before
/// the inherited enter handling.
/// </summary>
[MessageMethod(45082)]

public virtual void CMEnter(ref TWMNoParams Message)

{

if ((AutoSelect) && (((int) (ControlState)) & 1) == 0)

SelectAll();

base.CMEnter(ref Message);

}

/// <summary>
/// After the inherited exit handling, Text is rewritten only when clamping changes the value, so an
/// in-range number stays exactly as typed.
/// </summary>
[MessageMethod(45083)]

public virtual void CMExit(ref TWMNoParams Message)

{

base.CMExit(ref Message);

if (CheckValue(Value) != Value)

SetValue(Value);

}

/// <summary>
/// Dropped entirely when editing is disabled or read-only. Otherwise the message is boxed, passed
/// to DefaultHandler rather than the inherited WMPaste, and unboxed back into the ref parameter.
/// </summary>
[MessageMethod(Windows.WM_PASTE)]

public virtual void WMPaste(ref TWMNoParams Message)

{

object Msg;

if (!FEditorEnabled || ReadOnly)

return;

Msg = Message;

DefaultHandler(ref Msg);

Message = Msg as TWMNoParams;

}

/// <summary>
/// Same filtering and forwarding as WMPaste, applied to cut.
/// </summary>
[MessageMethod(Windows.WM_CUT)]

public virtual void WMCut(ref TWMNoParams Message)

{

object Msg;

if (!FEditorEnabled || ReadOnly)

return;

Msg = Message;

DefaultHandler(ref Msg);

Message = Msg as TWMNoParams;

}

/// <summary>
/// Accepts codes 43, 45 to 46, 48 to 57, and codes below 32 except 13. With the editor disabled it
/// then rejects every code of 32 or more, plus 8 and 46.
/// </summary>
protected internal virtual bool IsValidChar(char Key)

{

bool Result;

Result = (((Key == 43) || ((Key >= 45) && (Key < 47)) || ((Key >= 48) && (Key < 58))) || ((Key < 32) && (Key != 13)));

if (!FEditorEnabled && Result)

if (Key >= 32 || Key == 8 || Key == (char) 46 /* '.' */)

Result = false;

return Result;

}

/// <summary>
/// Read-only beeps instead of stepping. The sum is clamped through SetValue: max 10, value 9 and
/// increment 5 give 14, stored as 10.
/// </summary>
protected internal virtual void UpClick(object Sender)

{

if (ReadOnly)

Windows.MessageBeep(0);

else

Value = (Value + FIncrement);

}

/// <summary>
/// Mirror of UpClick: with min 0, value 2 and increment 5, the result -3 is stored as 0.
/// </summary>
protected internal virtual void DownClick(object Sender)

{

if (ReadOnly)

Windows.MessageBeep(0);

else

Value = (Value - FIncrement);

}

/// <summary>
/// The arrow step happens before the inherited key handling, and the key is still passed on
/// afterwards.
/// </summary>
protected internal override void KeyDown(ref ushort Key, TShiftState Shift)

{

if (Key == Windows.VK_UP)

UpClick(this);

else

if (Key == Windows.VK_DOWN)

DownClick(this);

base.KeyDown(ref Key, Shift);

}

/// <summary>
/// A rejected key is zeroed and beeps, and the inherited handler only sees keys that are still
/// nonzero.
/// </summary>
protected internal override void KeyPress(ref char Key)

{

if (!IsValidChar(Key))

{

Key = (char) 0;

Windows.MessageBeep(0);

}

if (Key != (char) 0)

base.KeyPress(ref Key);

}

/// <summary>
/// ES_MULTILINE lets the edit honour the formatting rectangle set in SetEditRect. WS_CLIPCHILDREN
/// keeps the edit's painting out of the spin button's area.
/// </summary>
protected internal override void CreateParams(ref TCreateParams Params)

{

base.CreateParams(ref Params);

Params.Style = Params.Style | Windows.ES_MULTILINE | Windows.WS_CLIPCHILDREN;

}

/// <summary>
/// The formatting rectangle can only be sent once the window exists, so it is applied right after
/// creation.
/// </summary>
protected internal override void CreateWnd()

{

base.CreateWnd();

SetEditRect();

}

/// <summary>
/// Creates a 15 by 17 button parented to the edit, with focus directed back to it and clicks wired
/// to UpClick and DownClick. Removing csSetCaption keeps the component name from being copied into
/// Text. MinValue and MaxValue stay 0, so nothing is clamped until they are set.
/// </summary>
public TSpinEdit(System.ComponentModel.Component AOwner) : base(AOwner)

{

FButton = new TSpinButton(this);

FButton.Width = 15;

FButton.Height = 17;

FButton.Visible = true;

FButton.Parent = this;

FButton.FocusControl = this;

FButton.set_OnUpClick(new TNotifyEvent(this.UpClick));

FButton.set_OnDownClick(new TNotifyEvent(this.DownClick));

Text = "0";

ControlStyle = ControlStyle & ~ TControlStyle.csSetCaption;

FIncrement = 1;

FEditorEnabled = true;

ParentBackground = false;

}

/// <summary>
/// Disposed_ makes repeated calls do nothing; the button reference is dropped before the inherited
/// destroy.
/// </summary>
public override void Destroy()

{

if (!Disposed_)

{

FButton = null;

base.Destroy();

Disposed_ = true;

}

}

/// <summary>
/// Reports no children, so the internal button is never streamed as a separate component.
/// </summary>
protected internal override void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)

{

}

[System.ComponentModel.Browsable(false)]

public TSpinButton Button

{

get

{

return FButton;

}

}

/// <summary>
/// From here most properties forward to inherited members, and the stored_ methods return the
/// inherited storage decisions.
/// </summary>
public TAnchors Anchors

{

get

{

return base.Anchors;

}

set

{

base.Anchors = value;

}

}

public bool stored_Anchors()

{

return base.stored_Anchors();

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool AutoSelect

{

get

{

return base.AutoSelect;

}

set

{

base.AutoSelect = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool AutoSize

{

get

{

return base.AutoSize;

}

set

{

base.AutoSize = value;

}

}

public TColor Color

{

get

{

return base.Color;

}

set

{

base.Color = value;

}

}

public bool stored_Color()

{

return base.stored_Color();

}

[System.ComponentModel.Browsable(true)]

public TSizeConstraints Constraints

{

get

{

return base.Constraints;

}

[param: In]

set

{

base.Constraints = value;

}

}

public bool Ctl3D

{

get

{

return base.Ctl3D;

}

set

{

base.Ctl3D = value;

}

}

public bool stored_Ctl3D()

{

return base.stored_Ctl3D();

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-12))]

public TCursor DragCursor

{

get

{

return base.DragCursor;

}

set

{

base.DragCursor = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)0)]

public TDragMode DragMode

{

get

{

return base.DragMode;

}

set

{

base.DragMode = value;

}

}

/// <summary>
/// Only a field; the new setting applies at the next key press, paste or cut.
/// </summary>
[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool EditorEnabled

{

get

{

return FEditorEnabled;

}

set

{

FEditorEnabled = value;

}

}

public bool Enabled

{

get

{

return base.Enabled;

}

set

{

base.Enabled = value;

}

}

public bool stored_Enabled()

{

return base.stored_Enabled();

}

public TFont Font

{

get

{

return base.Font;

}

set

{

base.Font = value;

}

}

public bool stored_Font()

{

return base.stored_Font();

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue(1)]

public int Increment

{

get

{

return FIncrement;

}

set

{

FIncrement = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue(0)]

public int MaxLength

{

get

{

return base.MaxLength;

}

set

{

base.MaxLength = value;

}

}

/// <summary>
/// Setting it does not re-clamp the current Text; it takes effect at the next write, step or exit.
/// </summary>
[System.ComponentModel.Browsable(true)]

public int MaxValue

{

get

{

return FMaxValue;

}

set

{

FMaxValue = value;

}

}

/// <summary>
/// Like MaxValue, a new minimum applies only at the next write, step or exit.
/// </summary>
[System.ComponentModel.Browsable(true)]

public int MinValue

{

get

{

return FMinValue;

}

set

{

FMinValue = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)0)]

public bool ParentColor

{

get

{

return base.ParentColor;

}

set

{

base.ParentColor = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool ParentCtl3D

{

get

{

return base.ParentCtl3D;

}

set

{

base.ParentCtl3D = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool ParentFont

{

get

{

return base.ParentFont;

}

set

{

base.ParentFont = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool ParentShowHint

{

get

{

return base.ParentShowHint;

}

set

{

base.ParentShowHint = value;

}

}

[System.ComponentModel.Browsable(true)]

public TPopupMenu PopupMenu

{

get

{

return base.PopupMenu;

}

set

{

base.PopupMenu = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)0)]

public bool ReadOnly

{

get

{

return base.ReadOnly;

}

set

{

base.ReadOnly = value;

}

}

public bool ShowHint

{

get

{

return base.ShowHint;

}

set

{

base.ShowHint = value;

}

}

public bool stored_ShowHint()

{

return base.stored_ShowHint();

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public TTabOrder TabOrder

{

get

{

return base.TabOrder;

}

set

{

base.TabOrder = value;

}

}

[System.ComponentModel.Browsable(true)]

[System.ComponentModel.DefaultValue((short)(-1))]

public bool TabStop

{

get

{

return base.TabStop;

}

set

{

base.TabStop = value;

}

}

/// <summary>
/// Each read parses Text afresh, and each write clamps and reformats Text.
/// </summary>
[System.ComponentModel.Browsable(true)]

public int Value

{

get

{

return GetValue();

}

set

{

SetValue(value);

}

}

public bool Visible

{

get

{

return base.Visible;

}

set

{

base.Visible = value;

}

}

public bool stored_Visible()

{

return base.stored_Visible();

}

/// <summary>
/// Each event accessor from here on is marked Synchronized, so it runs under a lock on this
/// instance.
/// </summary>
public TNotifyEvent OnChange

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnChange;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnChange = value;

}

}

public TNotifyEvent OnClick

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnClick;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnClick = value;

}

}

[MethodImpl(MethodImplOptions.Synchronized)]

public bool stored_OnClick()

{

return base.stored_OnClick();

}

public TNotifyEvent OnDblClick

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnDblClick;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnDblClick = value;

}

}

public TDragDropEvent OnDragDrop

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnDragDrop;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnDragDrop = value;

}

}

public TDragOverEvent OnDragOver

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnDragOver;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnDragOver = value;

}

}

public TEndDragEvent OnEndDrag

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnEndDrag;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnEndDrag = value;

}

}

public TNotifyEvent OnEnter

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnEnter;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnEnter = value;

}

}

public TNotifyEvent OnExit

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnExit;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnExit = value;

}

}

public TKeyEvent OnKeyDown

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnKeyDown;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnKeyDown = value;

}

}

public TKeyPressEvent OnKeyPress

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnKeyPress;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnKeyPress = value;

}

}

public TKeyEvent OnKeyUp

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnKeyUp;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnKeyUp = value;

}

}

public TMouseEvent OnMouseDown

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnMouseDown;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnMouseDown = value;

}

}

public TMouseMoveEvent OnMouseMove

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnMouseMove;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnMouseMove = value;

}

}

public TMouseEvent OnMouseUp

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnMouseUp;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnMouseUp = value;

}

}

public TStartDragEvent OnStartDrag

{

[MethodImpl(MethodImplOptions.Synchronized)]

get

{

return base.OnStartDrag;

}

[MethodImpl(MethodImplOptions.Synchronized)]

set

{

base.OnStartDrag = value;

}

}

/// <summary>
/// Forces the NJSpin unit's class constructor to run before TSpinEdit is first used.
/// </summary>
static TSpinEdit()

{

RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.NJSpin).TypeHandle);

}

}

}
