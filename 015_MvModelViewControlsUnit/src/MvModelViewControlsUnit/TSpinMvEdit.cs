/*
 * Adds a spin button and optional bounds to the integer model edit. The button's up and down
 * clicks, and the arrow keys, step Value by FIncrement. Reading Value commits pending text.
 * Writing it clamps to MinValue..MaxValue, stores the result as defined in the model and rewrites
 * Text. Bounds are also enforced on exit. The edit's text rectangle is narrowed to leave room for
 * the button whenever the window is created or resized, and the control keeps a minimum height
 * derived from font metrics. Keystrokes pass IsValidChar before reaching the numeric filter of the
 * base class.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BVWindows = Borland.Vcl.Units.Windows;
using BVControls = Borland.Vcl.Units.Controls;
using BVMessages = Borland.Vcl.Units.Messages;
using BVSysUtils = Borland.Vcl.Units.SysUtils;
using MvModelUnit;
using MvViewUnit;


namespace MvModelViewControlsUnit
{
    [TUnitName("MvModelViewControlsUnit")]
    public partial class TSpinMvEdit : TIntMvEdit
    {
        /// <summary>
        /// Equal bounds, including the default of both 0, disable clamping in CheckValue.
        /// </summary>
        internal int FMinValue;
        internal int FMaxValue;
        internal int FIncrement;
        /// <summary>
        /// Child spin button created in the constructor; its clicks call UpClick and DownClick.
        /// </summary>
        internal TSpinButton FButton;
        /// <summary>
        /// When false, typed printable characters, Backspace, paste and cut are blocked, leaving
        /// the spin button and arrow keys to change the value.
        /// </summary>
        internal bool FEditorEnabled;
        internal int GetMinHeight()
        {
            int Result, TM;
            // Reads the screen DC's default font metrics and then the control's font metrics,
            // restoring the DC's original font and releasing the DC before computing.
            nint DC = BVWindows.GetDC(IntPtr.Zero);
            nint SaveFont;
            tagTEXTMETRIC Metrics, TM2;
            BVWindows.GetTextMetrics(DC, out Metrics);
            SaveFont = BVWindows.SelectObject(DC, Font.Handle);
            BVWindows.GetTextMetrics(DC, out TM2);
            BVWindows.SelectObject(DC, SaveFont);
            BVWindows.ReleaseDC(IntPtr.Zero, DC);
            // Takes the smaller of the two heights as TM. For example, heights 13 and 16 with a
            // system metric of 1 give 16 + 3 + 4 + 2 = 25 pixels.
            TM = Metrics.tmHeight;
            if ((TM > TM2.tmHeight))
            {
                TM = TM2.tmHeight;
            }

            Result = ((TM2.tmHeight + (TM / 4)) + (BVWindows.GetSystemMetrics(6) * 4) + 2);
            return Result;
        }
        internal int GetValue()
        {
            TMd Model;
            int Result = 0;
            // Commits focused text, then returns the model value, or 0 when there is no integer
            // model.
            if (Focused())
                SetValueToModel();
            if (View != null)
            {
                Model = View.GetModel(View.ConcatAddress(Address));
                if (Model != null && Model is TIntMd)
                    Result = ((TIntMd)Model).Value;
            }
            return Result;
        }
        internal int CheckValue(int NewValue)
        {
            int Result = NewValue;
            // For example, bounds 1..10 turn 15 into 10 and -2 into 1; when MinValue equals
            // MaxValue, any value passes.
            if (FMaxValue != FMinValue)
            {
                if (NewValue < FMinValue)
                    Result = FMinValue;
                else if (NewValue > FMaxValue)
                    Result = FMaxValue;
            }

            return Result;
        }
        internal new void SetValue(int Value)
        {
            int CheckedValue;
            // Clamps, stores the value as defined, then writes the plain integer text directly so
            // the display matches without a reload.
            CheckedValue = CheckValue(Value);
            SetValue(CheckedValue, true);
            Text = BVSysUtils.IntToStr(CheckedValue);
        }
        internal override void SetValue(int Value, bool IsDefined)
        {
            base.SetValue(Value, IsDefined);
        }
        internal void SetEditRect()
        {
            TRect Loc = new TRect();
            // The rectangle goes through unmanaged memory because SendMessage takes a pointer;
            // finally frees it even if a call throws.
            nint Rect = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TRect)));
            try
            {
                Marshal.StructureToPtr(Loc, Rect, false);
                BVWindows.SendMessage(Handle, 178, IntPtr.Zero, Rect);
                // The new text area spans the client height plus one pixel and stops 2 pixels left
                // of the button, so text does not run under it.
                Loc.Bottom = ClientHeight + 1;
                Loc.Right = ClientWidth - FButton.Width - 2;
                Loc.Top = 0;
                Loc.Left = 0;
                Marshal.StructureToPtr(Loc, Rect, false);
                BVWindows.SendMessage(Handle, 180, IntPtr.Zero, Rect);
                BVWindows.SendMessage(Handle, 178, IntPtr.Zero, Rect);
            }
            finally
            {
                Marshal.FreeHGlobal(Rect);
            }
        }
        [MessageMethod(BVMessages.WM_SIZE)]
        public virtual void WMSize(ref TWMSize Message)
        {
            int MinHeight;
            base.WMSize(ref Message);
            MinHeight = GetMinHeight();
            // A height below the font-based minimum is raised instead of the button being laid
            // out.
            if (Height < MinHeight)
            {
                Height = MinHeight;
            }

            else if (FButton != null)
            {
                // With new-style 3D borders the button is inset 5 pixels from the right edge;
                // otherwise it sits flush right, 1 pixel down. The text rectangle then follows.
                if (BVControls.NewStyleControls && Ctl3D)
                    FButton.SetBounds(Width - FButton.Width - 5, 0, FButton.Width, Height - 5);
                else
                    FButton.SetBounds(Width - FButton.Width, 1, FButton.Width, Height - 3);
                SetEditRect();
            }
        }
        [MessageMethod(BVControls.CM_ENTER)]
        public virtual void CMEnter(ref TWMNoParams Message)
        {
            // Selects all only on keyboard entry; when entry comes from a mouse press, the click
            // places the caret.
            if (AutoSelect && (ControlState & TControlState.csLButtonDown) == 0)
                SelectAll();
            base.CMEnter(ref Message);
        }
        [MessageMethod(BVControls.CM_EXIT)]
        public virtual void CMExit(ref TWMNoParams Message)
        {
            base.CMExit(ref Message);
            // Value reads the model, so a value out of range, for example after MinValue or
            // MaxValue changed, is clamped and rewritten on exit.
            if (CheckValue(Value) != Value)
                SetValue(Value);
        }
        [MessageMethod(BVMessages.WM_PASTE)]
        public virtual void WMPaste(ref TWMNoParams Message)
        {
            // Paste and cut are ignored when typing is disabled or the control is read-only;
            // otherwise the default handler performs them.
            if (!FEditorEnabled || ReadOnly)
                return;
            object Msg = Message;
            DefaultHandler(ref Msg);
            Message = Msg as TWMNoParams;
        }
        [MessageMethod(BVMessages.WM_CUT)]
        public virtual void WMCut(ref TWMNoParams Message)
        {
            if (!FEditorEnabled || ReadOnly)
                return;
            object Msg = Message;
            DefaultHandler(ref Msg);
            Message = Msg as TWMNoParams;
        }
        [MessageMethod(BVMessages.WM_KILLFOCUS)]
        public new virtual void WMKillFocus(ref TWMKillFocus Message)
        {
            // Commits typed text and redisplays the model value with its formatting.
            base.WMKillFocus(ref Message);
            SetValueToModel();
            GetValueFromModel();
        }
        protected internal virtual bool IsValidChar(char Key)
        {
            int _tmp = 0;
            // Accepts '+', '-', '.', the digits '0' through '9', and control characters other than
            // Enter. Enter is rejected here, so it beeps and never reaches the base Enter
            // handling.
            if (Key == '+' || (Key >= '-' && Key < '/') || (Key >= '0' && Key < (char)58) || (Key < ' ' && Key != '\r'))
                _tmp = 1;
            else
            {
                _tmp = 0;
            }

            bool Result = _tmp != 0;
            // With typing disabled, printable keys and Backspace are rejected as well.
            if (!FEditorEnabled && Result)
            {
                if (Key >= ' ' || Key == '\b' || Key == '.')
                    Result = false;
            }

            return Result;
        }
        protected internal virtual void UpClick(object Sender)
        {
            // Read-only just beeps. Otherwise the Value round trip commits the text, steps, clamps
            // and stores.
            if (ReadOnly)
                BVWindows.MessageBeep(0);
            else
                Value += FIncrement;
        }
        protected internal virtual void DownClick(object Sender)
        {
            if (ReadOnly)
                BVWindows.MessageBeep(0);
            else
                Value -= FIncrement;
        }
        protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
        {
            // Arrow keys step the value and are still passed on to the base handler.
            if (Key == BVWindows.VK_UP)
                UpClick(this);
            else if (Key == BVWindows.VK_DOWN)
                DownClick(this);
            base.KeyDown(ref Key, Shift);
        }
        protected internal override void KeyPress(ref char Key)
        {
            if (!(IsValidChar(Key)))
            {
                Key = '\x0000';
                BVWindows.MessageBeep(0);
            }

            // Accepted keys go through the base numeric filter, which drops '+' and may turn '-'
            // into a sign toggle.
            if (Key != '\x0000')
                base.KeyPress(ref Key);
        }
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            // The window must exist before its text rectangle can be set.
            SetEditRect();
        }
        public TSpinMvEdit(Component AOwner) : base(AOwner)
        {
            // Spin edits start left-aligned, unlike the right-aligned integer edit.
            FAlignment = TAlignment.taLeftJustify;
            FButton = new TSpinButton(this);
            FButton.Width = 15;
            FButton.Height = 17;
            FButton.Visible = true;
            FButton.Parent = this;
            FButton.FocusControl = this;
            FButton.set_OnUpClick((Sender) => UpClick(Sender));
            FButton.set_OnDownClick((Sender) => DownClick(Sender));
            Text = "0";
            // Clearing csSetCaption keeps the component name out of the text, which starts as "0".
            ControlStyle &= ~TControlStyle.csSetCaption;
            // Defaults are a step of 1 with typing enabled; the bounds stay 0 and 0, so nothing is
            // clamped until they are set.
            FIncrement = 1;
            FEditorEnabled = true;
            ParentBackground = false;
        }
        /// <summary>
        /// Returns an empty string for no view, a missing or non-integer model, or an undefined 0;
        /// otherwise it returns the integer formatted with no decimals.
        /// </summary>
        [TMethod(4u)]
        public static string GetValueFromAddress(TSpinMvEditMeta Self, TView View, string Address, bool ShowZero, bool ThousandSep)
        {
            TMd Model;
            int VInt;
            string Result = "";
            if (View != null)
            {
                Model = View.GetModel(View.ConcatAddress(Address));
                if (Model != null && Model is TIntMd)
                {
                    VInt = ((TIntMd)Model).Value;
                    if (VInt != 0 || ((Model as TIntMd)).Defined)
                        Result = TFormatHandler.FormatNumber(VInt, ShowZero, 0, 0, ThousandSep, false);
                }
            }

            return Result;
        }
        [Browsable(false)]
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
        public override void Destroy()
        {
            // Disposed_ makes a repeated Destroy a no-op.
            if (Disposed_)
                return;
            FButton = null;
            base.Destroy();
            Disposed_ = true;
        }
        [Browsable(false)]
        public TSpinButton Button
        {
            get
            {
                return FButton;
            }
        }
        /// <summary>
        /// Changing a bound does not touch the current value; clamping applies at the next write or
        /// on exit.
        /// </summary>
        [Browsable(true)]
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
        [Browsable(true)]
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
    }
}
