/*
 * A combo box that is bound to a model through a view object (FView). The control registers with
 * the view under a trimmed address string. It reads its value from the model when the view reports
 * a value change at or below that address. It writes the value back to the model on selection, on
 * an index change, or when editing stops while it has focus. Subclasses supply the two transfer
 * hooks, GetValueFromModel and SetValueToModel. The view link is rebuilt by ReconnectToView,
 * cleared by Notification when the view goes away, and dropped in Destroy. The control can also
 * widen its drop-down list to fit its longest item, and it raises OnPostExit after exit
 * processing.
 */
using System;
using Math = System.Math;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using MvModelUnit;
using MvViewUnit;

namespace MvModelViewControlsUnit
{
    #region TBaseMvComboBox

    [TUnitNameAttribute("MvModelViewControlsUnit")]
    public abstract partial class TBaseMvComboBox : TCustomComboBox, IMvControl
    {
        /// <summary>
        /// Bit masks for the component state, each a single bit, tested by InState. They guard
        /// model traffic during design time, form loading and teardown.
        /// </summary>
        private const int csLoading = 1;
        private const int csDestroying = 8;
        private const int csDesigning = 16;

        /// <summary>
        /// Always stored trimmed by SetAddress. The view joins it into the full address used for
        /// registration and for prefix matching in ModelChanged. While it is null or empty,
        /// ModelChanged never pulls a value.
        /// </summary>
        internal String FAddress;
        /// <summary>
        /// Set to true by the constructor. DropDown reads it each time the list opens.
        /// </summary>
        internal bool FAdjustDropDownWidth;
        /// <summary>
        /// Backing field of DrawButtonOnlyOnFocusedLine. It is false until set, because the
        /// constructor leaves it alone.
        /// </summary>
        internal bool FDrawButtonOnlyOnFocusedLine;
        /// <summary>
        /// Holds a single handler rather than a list: the OnPostExit event's add accessor replaces
        /// whatever is stored here.
        /// </summary>
        internal Borland.Vcl.TNotifyEvent FOnPostExit;
        /// <summary>
        /// Pulls the model value into the control. It is called after a view is attached, after the
        /// address changes outside design and loading, and on matching value-change messages.
        /// </summary>
        protected internal abstract void GetValueFromModel();
        /// <summary>
        /// Pushes the control's value into the model. It is called by StopEditing (only when
        /// focused), by SetItemIndex, and by Select (only when visible).
        /// </summary>
        protected internal abstract void SetValueToModel();
        /// <summary>
        /// True when any bit of State is set in the component's state, so a mask combining several
        /// flags matches if any one of them is present.
        /// </summary>
        private static bool InState(Component AComponent, int State)
        {
            return ((int)TComponentHelper.get_ComponentState(AComponent) & State) != 0;
        }
        /// <summary>
        /// Trims before comparing and treats null the same as an empty string. Setting " Name "
        /// over "Name", or null over "", therefore changes nothing and triggers no reconnect.
        /// </summary>
        internal void SetAddress(String Address)
        {
            Address = SysUtils.Trim(Address);
            if ((FAddress ?? "") != (Address ?? ""))
            {
                FAddress = Address;
                // During design or form loading only the field is updated. The view connection for
                // a loaded form is made later in Loaded.
                if ((!InState(this, csDesigning)) && (!InState(this, csLoading)))
                {
                    // Passing the current FView re-registers with the same view under the new
                    // address. If FView is null, a view is searched for instead.
                    ReconnectToView(FView);
                    GetValueFromModel();
                }
            }
        }
        /// <summary>
        /// Measures every item in the control's font on a temporary canvas bound to the screen DC,
        /// and keeps the widest result. It then adds the vertical scroll bar width (system metric
        /// 2) plus 6 pixels. For example, items of 80 and 120 pixels with a 17-pixel scroll bar
        /// give 120 + 17 + 6 = 143. An empty list yields only the scroll bar width plus 6.
        /// </summary>
        internal int GetComboBoxWidth()
        {
            int Result;
            int I;
            TCanvas Canvas;
            int ScrollWidth;
            TSize Size;
            IntPtr DC;

            Canvas = new TCanvas();
            DC = Windows.GetDC(IntPtr.Zero);
            try
            {
                Canvas.Handle = DC;
                // Measurements use the control's own font, so the result matches what the list
                // will draw.
                Canvas.Font=Font;
                Size.cy = 10;
                ScrollWidth = 0;
                for (I = 0; I < Items.Count; I++)
                {
                    String S = Items.get_Strings(I);
                    // An item whose measurement fails is skipped and does not affect the maximum.
                    if ((Windows.GetTextExtentPoint(Canvas.Handle, S, S != null ? S.Length : 0, out Size) != 0) && (ScrollWidth < Size.cx))
                        ScrollWidth = Size.cx;
                }
                ScrollWidth = ScrollWidth + Windows.GetSystemMetrics(2) + 6;
                Result = ScrollWidth;
            }
            finally
            {
                {
                    // The canvas is detached from the DC before the DC is released and the canvas
                    // is freed, so the canvas never holds a released handle.
                    Canvas.Handle = System.IntPtr.Zero;
                    Windows.ReleaseDC(IntPtr.Zero, DC);
                    Canvas.Free();
                }
            }
            return Result;
        }
        /// <summary>
        /// Writes to the model only while the control has focus, so a control the user is not
        /// editing does not overwrite the model with its current value.
        /// </summary>
        internal void StopEditing()
        {
            if (Focused())
            {
                SetValueToModel();
            }
        }
        /// <summary>
        /// Explicit interface member that forwards to the internal StopEditing, so callers holding
        /// only an IMvControl get the same focus check.
        /// </summary>
        void IMvControl.StopEditing()
        {
            StopEditing();
        }
        [MessageMethodAttribute(45083)]
        public virtual void CMExit(ref TWMNoParams Message)
        {
            // Base exit handling runs first, so FOnPostExit fires only after it has finished.
            base.CMExit(ref Message);
            if (FOnPostExit != null)
                FOnPostExit(this);
        }
        protected internal override void KeyPress(ref char Key)
        {
            // When the list is closed, Enter (13) is replaced by character 0 before base
            // processing sees it. When the list is dropped down, Enter passes through unchanged.
            if ((Key==13)&&(DroppedDown==false))
                Key = (char)0;
            base.KeyPress(ref Key);
        }
        protected internal override void KeyDown(ref UInt16 Key, TShiftState Shift)
        {
            // While the list is dropped down, key-down messages get no base processing at all, so
            // base key handling only happens with the list closed.
            if (DroppedDown == false)
                base.KeyDown(ref Key, Shift);
        }
        /// <summary>
        /// Writes to the model only when the requested index took effect as given, that is,
        /// when the index read back equals Value. Nothing is written while streaming from the
        /// form file.
        /// </summary>
        protected internal override void SetItemIndex([In()] int Value)
        {
            base.SetItemIndex(Value);
            if ((!InState(this, csLoading)) && (GetItemIndex() == Value))
            {
                SetValueToModel();
            }
        }
        /// <summary>
        /// Runs once streaming is finished and the loading flag is gone. The connection that
        /// SetAddress skipped during loading is made here, outside design time.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            if ((!InState(this, csDesigning)))
            {
                ReconnectToView(FView);
            }
        }
        protected internal override void DropDown()
        {
            base.DropDown();
            // Only ever widens the list. For example, with Width 100 and a measured width of 143,
            // CB_SETDROPPEDWIDTH sets 143; a measured width of 90 sends nothing. Measuring on
            // every drop-down picks up items added since the last one.
            if (FAdjustDropDownWidth)
            {
                int W = GetComboBoxWidth();
                if (W > Width)
                    Windows.SendMessage(Handle, Windows.CB_SETDROPPEDWIDTH, new IntPtr(W), System.IntPtr.Zero);
            }
        }
        protected internal override void Select()
        {
            base.Select();
            // An invisible control does not push its value to the model on select.
            if (Visible == true)
                SetValueToModel();
        }
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Pairs with FreeNotification in ReconnectToView. When the view is being removed,
            // FView is cleared so later calls do not reach a freed view.
            if ((Operation==TOperation.opRemove)&&(AComponent==FView))
            {
                FView = null;
            }
        }
        public TBaseMvComboBox(Component AOwner):base(AOwner)
        {
            FView = null;
            // Matches the AdjustDropDownWidth default, so a new control widens its list unless
            // this is switched off.
            FAdjustDropDownWidth = true;
        }
        public override void Destroy()
        {
            // Disposed_ makes a second call a no-op. The control leaves the view's registration
            // and free-notification lists before base teardown, so the view holds no reference to
            // it afterwards.
            if (!Disposed_)
            {
                if (FView!=null)
                {
                    FView.UnregisterMvControl(this);
                    FView.RemoveFreeNotification(this);
                    FView = null;
                }
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Prefix match on addresses. The view's full address for FAddress is compared with the
        /// same number of leading characters of the message address. With full address "A.B", a
        /// message for "A.B.C" gives "A.B" and pulls; "A" gives "A" and does not; "A.BX" also gives
        /// "A.B" and pulls. Only oeValueChanged events lead to GetValueFromModel.
        /// </summary>
        public virtual void ModelChanged(IObserverMessage Msg)
        {
            if ((FView!=null)&&(!InState(this, csDestroying)))
            {
                IAddress format = FView.ConcatAddress(FAddress);
                String formatString = format.GetAsString() ?? "";
                String address = Msg.GetAddress().GetAsString() ?? "";
                // Math.Min keeps Substring in range when the message address is shorter than the
                // control's own address.
                String addr = address.Substring(0, Math.Min(formatString.Length, address.Length));
                if (!String.IsNullOrEmpty(FAddress))
                {
                    if ((formatString == addr) && (Msg.GetEvent() == TObserverEvent.oeValueChanged))
                    {
                        GetValueFromModel();
                    }
                }
            }
        }
        /// <summary>
        /// Detaches from the current view, then attaches either to aView or, when aView is null, to
        /// the view found by TView.FindView for this control. A view that is already being
        /// destroyed is treated as null. After attaching, it registers under FAddress, asks for
        /// free notification and pulls the model value. If no view is found, FView stays null and
        /// nothing is pulled.
        /// </summary>
        public void ReconnectToView([DefaultParameterValue(null)]MvViewUnit.TView aView)
        {
            if ((aView!=null)&&(InState(aView, csDestroying)))
                aView = null;
            // Unregistering from the old view first keeps a control from staying registered with
            // two views when it switches.
            if (FView!=null)
            {
                FView.UnregisterMvControl(this);
                FView.RemoveFreeNotification(this);
            }
            if (aView==null)
            {
                FView = TView.FindView(TView.am.es, this);
            }
            else
            {
                FView = aView;
            }
            if (FView!=null)
            {
                FView.RegisterMvControl(this, FAddress, false);
                FView.FreeNotification(this);
                GetValueFromModel();
            }
        }
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
        }
        /// <summary>
        /// Only forwards to the base. StopEditing relies on this result to decide whether to push.
        /// </summary>
        public override bool Focused()
        {
            return base.Focused();
        }
        #region Properties
        /// <summary>
        /// The properties from here to the next region republish inherited members, adding designer
        /// attributes such as Browsable and DefaultValue. Each getter and setter forwards straight
        /// to the base, and each stored_ method returns the base's storage decision.
        /// </summary>
        [Browsable(false)]
        [TCaption()]
        public string Text
        {
            [return: TCaption()]
            get
            {
                String Result;
                Result = base.Text;
                return Result;
            }
            [param: In()]
            [param: TCaption()]
            set
            {
                base.Text = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool AutoComplete
        {
            get
            {
                return base.AutoComplete;
            }
            set
            {
                base.AutoComplete = value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool AutoDropDown
        {
            get
            {
                return base.AutoDropDown;
            }
            set
            {
                base.AutoDropDown = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool AutoCloseUp
        {
            get
            {
                return base.AutoCloseUp;
            }
            set
            {
                base.AutoCloseUp = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)15)]
        public TBevelEdges BevelEdges
        {
            get
            {
                return base.BevelEdges;
            }
            [param: In()]
            set
            {
                base.BevelEdges = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)TBevelCut.bvRaised)]
        public TBevelCut BevelInner
        {
            get
            {
                return base.BevelInner;
            }
            [param: In()]
            set
            {
                base.BevelInner = value;
            }
        }
        [DefaultValue((short)TBevelKind.bkNone)]
        [Browsable(true)]
        public TBevelKind BevelKind
        {
            get
            {
                return base.BevelKind;
            }
            [param: In()]
            set
            {
                base.BevelKind = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)TBevelCut.bvLowered)]
        public TBevelCut BevelOuter
        {
            get
            {
                return base.BevelOuter;
            }
            [param: In()]
            set
            {
                base.BevelOuter = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)TComboBoxStyle.csDropDown)]
        public TComboBoxStyle Style
        {
            get
            {
                return base.Style;
            }
            set
            {
                base.Style = value;
            }

        }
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
        public TBiDiMode BiDiMode
        {
            get
            {
                return base.BiDiMode;
            }
            set
            {
                base.BiDiMode = value;
            }
        }
        public bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }
        [DefaultValue((short)TEditCharCase.ecNormal)]
        [Browsable(true)]
        public TEditCharCase CharCase
        {
            get
            {
                return base.CharCase;
            }
            set
            {
                base.CharCase = value;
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
        [Browsable(true)]
        public TSizeConstraints Constraints
        {
            get
            {
                return base.Constraints;
            }
            [param: In()]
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
        [Browsable(true)]
        [DefaultValue((short)(-12))]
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
        [DefaultValue((short)TDragKind.dkDrag)]
        [Browsable(true)]
        public TDragKind DragKind
        {
            get
            {
                return base.DragKind;
            }
            set
            {
                base.DragKind = value;
            }
        }
        [DefaultValue((short)TDragMode.dmManual)]
        [Browsable(true)]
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
        [Browsable(true)]
        [DefaultValue(8)]
        public int DropDownCount
        {
            get
            {
                return base.DropDownCount;
            }
            [param: In()]
            set
            {
                base.DropDownCount = value;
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
        [Browsable(true)]
        [DefaultValue((short)TImeMode.imDontCare)]
        public TImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }
        [TImeName()]
        [Browsable(true)]
        public string ImeName
        {
            [return: TImeName()]
            get
            {
                String Result;
                Result = base.ImeName;
                return Result;
            }
            [param: TImeName()]
            set
            {
                base.ImeName = value;
            }
        }
        [Browsable(true)]
        public int ItemHeight
        {
            get
            {
                return base.ItemHeight;
            }
            set
            {
                base.ItemHeight = value;
            }
        }
        /// <summary>
        /// Assignments go through base.ItemIndex.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(-1)]
        public int ItemIndex
        {
            get
            {
                return base.ItemIndex;
            }
            [param: In()]
            set
            {
                base.ItemIndex = value;
            }
        }
        [Browsable(true)]
        [DefaultValue(0)]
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
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ParentBiDiMode
        {
            get
            {
                return base.ParentBiDiMode;
            }
            set
            {
                base.ParentBiDiMode = value;
            }
        }
        [Browsable(true)]
        [DefaultValue((short)0)]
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
        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
        [DefaultValue((short)(-1))]
        [Browsable(true)]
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
        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
        [Browsable(true)]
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
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool Sorted
        {
            get
            {
                return base.Sorted;
            }
            set
            {
                base.Sorted = value;
            }
        }
        [DefaultValue((short)(-1))]
        [Browsable(true)]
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
        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
        /// The event-property accessors are Synchronized, so each get or set holds a lock on this
        /// instance while it forwards to the base.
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
        public TNotifyEvent OnCloseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnCloseUp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnCloseUp = value;
            }
        }
        public TContextPopupEvent OnContextPopup
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnContextPopup;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnContextPopup = value;
            }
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
        public TDrawItemEvent OnDrawItem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDrawItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDrawItem = value;
            }

        }
        public TNotifyEvent OnDropDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnDropDown;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnDropDown = value;
            }
        }
        public TEndDragEvent OnEndDock
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnEndDock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnEndDock = value;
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
        public TMeasureItemEvent OnMeasureItem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnMeasureItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnMeasureItem = value;
            }

        }
        public TNotifyEvent OnSelect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnSelect;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnSelect = value;
            }
        }
        public TStartDockEvent OnStartDock
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.OnStartDock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                base.OnStartDock = value;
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
        #region My Properties

        /// <summary>
        /// The setter goes through SetAddress, so assigned values are trimmed, and outside design
        /// and loading the control re-registers with its view.
        /// </summary>
        [Browsable(true)]
        public String Address
        {
            get
            {
                return FAddress;
            }
            set
            {
                SetAddress(value);
            }
        }
        /// <summary>
        /// Plain storage. It takes effect on the next DropDown, with no redraw or message sent when
        /// it changes.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool AdjustDropDownWidth
        {
            get
            {
                return FAdjustDropDownWidth;
            }
            set
            {
                FAdjustDropDownWidth = value;
            }
        }
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool DrawButtonOnlyOnFocusedLine
        {
            get
            {
                return FDrawButtonOnlyOnFocusedLine;
            }
            set
            {
                FDrawButtonOnlyOnFocusedLine = value;
            }
        }
        /// <summary>
        /// Synchronized accessors for the single stored OnPostExit handler. The event accessors
        /// below use set_OnPostExit.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPostExit()
        {
            return FOnPostExit;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostExit(TNotifyEvent Value)
        {
            FOnPostExit = Value;
        }

        #endregion
        #endregion
        #region Events
        /// <summary>
        /// Holds at most one handler: add replaces the stored one instead of combining. After
        /// adding A and then B, only B fires.
        /// </summary>
        public event TNotifyEvent OnPostExit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPostExit(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove clears the handler only when the given handler is the current one.
                // Removing A after B has replaced it leaves B in place.
                if (FOnPostExit == value)
                    set_OnPostExit(null);
            }
        }
        #endregion
    }

    #endregion   

}
