/*
 * Sends mouse wheel scrolling that the application sees to a suitable control under the cursor,
 * and runs the frame's clipboard popup menu. ApplicationEventsMessage reads the cursor point and
 * the wheel direction, gets a target from FindScrollTarget and sends it one line-scroll message.
 * FLastScrolledControl records that target, so later wheel messages can stay on it. Otherwise
 * FindScrollTarget climbs from the control under the cursor through ResolveScrollableParent. The
 * menu handlers send clipboard messages to the window that has keyboard focus.
 */
using System;
using System.ComponentModel;

using Mp = CyveviaSystemTypes;

using Borland.Vcl;
using Borland.Vcl.Units;
using Type = System.Type;

using Borland.Delphi;

namespace AuditDelphiContentViewFrameUnit
{
    using AuditStorageUnit;


    namespace Units
    {
        public partial class AuditDelphiContentViewFrameUnit
        {
        }
    }

    [TUnitName("AuditDelphiContentViewFrameUnit")]
    public partial class TAuditDelphiContentViewFrame : TFrame
    {
        public TApplicationEvents ApplicationEvents;
        public TPopupMenu ViewPopupMenu;
        public TMenuItem CutMenuItem;
        public TMenuItem CopyMenuItem;
        public TMenuItem PasteMenuItem;
        public TMenuItem N1;
        public TMenuItem VendorsSentenceMenuItem;
        public TMenuItem UserSentenceMenuItem;
        /// <summary>
        /// ApplicationEventsMessage fills this after each scroll, and FindScrollTarget and
        /// MouseMovedAway read it on the next wheel message.
        /// </summary>
        internal TLastScrolledControl FLastScrolledControl;

        internal struct TWheelPosition
        {
            internal TPoint Pt;
        }

        public void ApplicationEventsMessage(ref tagMSG Msg, ref bool Handled)
        {
            TWheelPosition Pos = new TWheelPosition();
            TWinControl Ctrl;
            short WheelDelta;
            string Text;
            object[] FormatArgs;

            if (Msg.message == Messages.WM_MOUSEWHEEL)
            {
                // WM_MOUSEWHEEL carries the cursor position in screen coordinates, with X in the
                // low word and Y in the high word of lParam. The short casts read both as signed,
                // so a low word of 0xFFF6 on a monitor left of the primary gives X = -10.
                Pos.Pt.X = (short)THandleHelper.op_Implicit(Msg.lParam);
                Pos.Pt.Y = (short)Windows.HiWord((uint)THandleHelper.op_Implicit(Msg.lParam));

                FormatArgs = new object[2];
                FormatArgs[0] = Pos.Pt.X;
                FormatArgs[1] = Pos.Pt.Y;
                Text = SysUtils.Format("Mouse [X %d, Y %d]", FormatArgs);
                Ctrl = Controls.FindVCLWindow(Pos.Pt);
                // FindVCLWindow may return null, and FindScrollTarget may replace its result with
                // the remembered control or a scrollable ancestor.
                Ctrl = FindScrollTarget(ref Pos, this, Ctrl);

                if (Ctrl != null)
                {
                    // With Handled set, the application does not dispatch the message any further.
                    Handled = true;
                    Text = Text + " Scroll " + Ctrl.Name;

                    if (Ctrl is MvEndlessControlUnit.TMvEndless)
                        ((MvEndlessControlUnit.TMvEndless)Ctrl).StopEditing();

                    FLastScrolledControl.InUse = true;
                    FLastScrolledControl.ControlHandle = Ctrl.Handle;

                    if (Forms.Screen.ActiveControl != null)
                    {
                        FLastScrolledControl.ActiveHandle = Forms.Screen.ActiveControl.Handle;
                    }
                    else
                    {
                        FLastScrolledControl.ActiveHandle = IntPtr.Zero;
                    }

                    FLastScrolledControl.ScreenPos = ClientToScreen(Pos.Pt);

                    // The high word of wParam is the signed wheel delta, so one notch toward the
                    // user (0xFF88) becomes -120 and scrolls one line down. Each message scrolls
                    // one line whatever the size of the delta, and a delta of 0 scrolls nothing.
                    WheelDelta = (short)Windows.HiWord((uint)THandleHelper.op_Implicit(Msg.wParam));

                    if (WheelDelta > 0)
                    {
                        Windows.SendMessage(Ctrl.Handle, Messages.WM_VSCROLL, (IntPtr)Windows.SB_LINEUP, IntPtr.Zero);
                        Text = Text + " UP";
                    }
                    else if (WheelDelta < 0)
                    {
                        Windows.SendMessage(Ctrl.Handle, Messages.WM_VSCROLL, (IntPtr)Windows.SB_LINEDOWN, IntPtr.Zero);
                        Text = Text + " DOWN";
                    }
                }

                Windows.OutputDebugString(Text);
            }
        }

        /// <summary>
        /// Sentence items are swapped only while a view exists and is not locked. Each clipboard
        /// item is checked for null first, and Copy, unlike Cut, also needs the active control to
        /// be enabled.
        /// </summary>
        public void ViewPopupMenuPopup(Object Sender)
        {
            if (AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.GetView() != null && !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked)
                SentenceMenuBuilderUnit.TSentenceMenuBuilder.GetInstance().ReplaceMenuItem(VendorsSentenceMenuItem, UserSentenceMenuItem);

            if (CutMenuItem != null)
                CutMenuItem.Enabled = Forms.Screen.ActiveControl != null;

            if (CopyMenuItem != null)
                CopyMenuItem.Enabled = Forms.Screen.ActiveControl != null && Forms.Screen.ActiveControl.Enabled;

            if (PasteMenuItem != null)
                PasteMenuItem.Enabled = AuditBasicUnit.TAuditBasic.CheckActiveControlWritable();
        }

        public void CutMenuItemClick(Object Sender)
        {
            IntPtr FocusHandle;

            // GetFocus returns this thread's focused window, which may be a child of the active
            // VCL control, so that window handles the cut itself. Copy and Paste below work the
            // same way.
            FocusHandle = Windows.GetFocus();
            Windows.SendMessage(FocusHandle, Messages.WM_CUT, IntPtr.Zero, IntPtr.Zero);
        }

        public void CopyMenuItemClick(Object Sender)
        {
            IntPtr FocusHandle;

            FocusHandle = Windows.GetFocus();
            Windows.SendMessage(FocusHandle, Messages.WM_COPY, IntPtr.Zero, IntPtr.Zero);
        }

        public void PasteMenuItemClick(Object Sender)
        {
            IntPtr FocusHandle;

            FocusHandle = Windows.GetFocus();
            Windows.SendMessage(FocusHandle, Messages.WM_PASTE, IntPtr.Zero, IntPtr.Zero);
        }

        protected internal override void WndProc(ref TMessage Message)
        {
            base.WndProc(ref Message);
        }

        public TAuditDelphiContentViewFrame(Component AOwner)
            : base(AOwner)
        {
        }

        static TAuditDelphiContentViewFrame()
        {
        }

        /// <summary>
        /// Climbs Parent links past panels, frames, buttons, tab sheets, page controls and edits.
        /// Memos are excluded because &amp;&amp; binds tighter than ||, so a memo is returned as it
        /// is. A null Ctrl, or a chain of those types that ends without a parent, yields null.
        /// </summary>
        private static TWinControl ResolveScrollableParent(TWinControl Ctrl)
        {
            if (Ctrl is TCustomPanel || Ctrl is TFrame || Ctrl is TButtonControl || Ctrl is TTabSheet || Ctrl is TPageControl || Ctrl is TCustomEdit && !(Ctrl is TCustomMemo))
                return ResolveScrollableParent(Ctrl.Parent);
            else
                return Ctrl;
        }

        /// <summary>
        /// Returns true when OldCtrl is Ctrl or one of its ancestors, and false on reaching a null
        /// parent.
        /// </summary>
        private static bool IsSameOrChildOf(TWinControl Ctrl, TWinControl OldCtrl)
        {
            if (Ctrl == null)
                return false;
            else if (System.Object.Equals(Ctrl, OldCtrl))
                return true;
            else
                return IsSameOrChildOf(Ctrl.Parent, OldCtrl);
        }

        /// <summary>
        /// Both screen points come from the frame's ClientToScreen and are compared with a limit of
        /// 25 pixels per axis. For example, stored (100, 100) and current (120, 126) gives true,
        /// since Y differs by 26.
        /// </summary>
        private static bool MouseMovedAway(ref TWheelPosition Pos, TAuditDelphiContentViewFrame Self)
        {
            bool Result;
            TPoint ScreenPt;

            ScreenPt = Self.ClientToScreen(Pos.Pt);

            if (System.Math.Abs(ScreenPt.X - Self.FLastScrolledControl.ScreenPos.X) <= 25 && System.Math.Abs(ScreenPt.Y - Self.FLastScrolledControl.ScreenPos.Y) <= 25)
                Result = false;
            else
                Result = true;

            return Result;
        }

        /// <summary>
        /// Keeps the remembered control only if its handle still maps to a VCL control, C lies
        /// within it, and neither CheckFocus nor MouseMovedAway returns true. Otherwise C is
        /// resolved upward and the result may be null.
        /// </summary>
        private static TWinControl FindScrollTarget(ref TWheelPosition Pos, TAuditDelphiContentViewFrame Self, TWinControl C)
        {
            TWinControl Result;
            TWinControl LastCtrl;

            if (Self.FLastScrolledControl.InUse)
                LastCtrl = Controls.FindControl(Self.FLastScrolledControl.ControlHandle);
            else
                LastCtrl = null;

            if (LastCtrl != null && IsSameOrChildOf(C, LastCtrl) && !(CheckFocus(Self) || MouseMovedAway(ref Pos, Self)))
                Result = LastCtrl;
            else
                Result = ResolveScrollableParent(C);

            return Result;
        }
    }
}
