/*
 * Implements a panel control that paints a colour fill, a bevel frame or separate border edges,
 * and ties its enabled, visible and focus state to a control owner and a view bridge. The host
 * starts it through DoCommand with dccInitControl, which stores the owner and bridge, gets a
 * control handle from the field number of FieldName and calls UpdateState. Later dccRedraw calls
 * re-read that state only when the changed attribute matches EnabledAddress or VisibleAddress.
 * UpdateState and the window procedure report navigation data, focus requests and raw messages to
 * the owner, so owner and bridge must be set before the panel becomes visible.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CtlPanelUnit
{
    [TUnitNameAttribute("CtlPanelUnit")]
    public partial class TPanelCtrl : TPanel, DelfControlUnit.IDelfControl
    {
        /// <summary>
        /// Pair of pen colours for a border: DrawFrame uses Color1 for the left and top sides and
        /// Color2 for the right and bottom sides; the per-edge painting uses Color1 for the outer
        /// line and Color2 for the inner line.
        /// </summary>
        internal struct TLineColors
        {
            public TColor Color1;
            public TColor Color2;
        }

        /// <summary>
        /// Attribute addresses that GetAttrEnabled and GetAttrVisible pass to the bridge and that
        /// DoRedraw compares with incoming attributes; both start at 0 in the constructor.
        /// </summary>
        internal int FEnabledAddress;
        internal int FVisibleAddress;
        /// <summary>
        /// Set by DoInitControl; GetAttrEnabled and GetAttrVisible call it on every UpdateState, so
        /// no state update may run before initialisation.
        /// </summary>
        internal DelfViewBridgeUnit.IDelfViewBridge FDelfViewBridge;
        /// <summary>
        /// Base handle fetched once for the panel's field; GetControlHandle clones it for each
        /// attribute address.
        /// </summary>
        internal DelfViewBridgeUnit.IControlDataHandle FControlHandle;
        internal Ctlbevel.TBevelCtrlStyle FStyle;
        internal Ctlbevel.TBevelColor FBevelColor;
        internal bool FUseDots;
        /// <summary>
        /// Bit mask of edges to draw when Style is a bevel style: 1 left, 2 top, 4 right, 8 bottom;
        /// 0 draws a full frame instead.
        /// </summary>
        internal int FShape;
        internal string FFieldName;
        internal ControlOwnerUnit.IControlOwner FControlOwner;
        internal Component FGroup;
        /// <summary>
        /// Set only by the dccFocused and dccFocusLost commands; WndProc reads it to decide whether
        /// to ask for or give up focus.
        /// </summary>
        internal bool FIsFocused;
        internal string FLongIdent;
        internal bool FScrollable;
        internal string FSaveHint;
        internal string FTemplate;
        internal bool FActivating;
        /// <summary>
        /// Bounds recorded in Loaded, after streaming, so they hold the position and size the panel
        /// was loaded with.
        /// </summary>
        internal int FOriginalHeight;
        internal int FOriginalWidth;
        internal int FOriginalTop;
        internal int FOriginalLeft;
        [MessageMethodAttribute(12294)]
        public virtual void CMViperPrint(ref TMessage Message)
        {
            if (Visible)
            {
                int i, stop_;
                int SaveIndex = Windows.SaveDC(Printers.Printer().Canvas.Handle);
                try
                {
                    int _for_ = 0;
                    // The loop bound is raised by one so the do-while runs for indices 0 to
                    // ControlCount-1; with no children the check above skips the loop.
                    stop_ = base.ControlCount - 1;
                    i = _for_;
                    if (i <= stop_)
                    {
                        stop_ += 1;
                        do
                        {
                            Windows.OffsetWindowOrgEx(Printers.Printer().Canvas.Handle, -get_Controls(i).Left, -get_Controls(i).Top, IntPtr.Zero);
                            get_Controls(i).Perform(12294, Message.WParam, Message.LParam);
                            // Reverses the offset applied before the child printed, so each child
                            // is placed relative to the panel and not to the previous child.
                            Windows.OffsetWindowOrgEx(Printers.Printer().Canvas.Handle, get_Controls(i).Left, get_Controls(i).Top, IntPtr.Zero);
                            i++;
                        }
                        while (i != stop_);
                    }
                }
                finally { Windows.RestoreDC(Printers.Printer().Canvas.Handle, SaveIndex); }
            }
        }
        internal DelfViewBridgeUnit.IControlDataHandle GetControlHandle(int Address)
        {
            // Needs FControlHandle from DoInitControl; calling it before initialisation has no
            // handle to clone.
            return FControlHandle.Clone(Address);
        }
        internal void SetFieldName([In] string Value)
        {
            FFieldName = Value;
        }
        /// <summary>
        /// Copies the bridge's enabled and visible flags into the VCL properties, then tells the
        /// owner where the panel sits for navigation: its field number, its bounds, the field
        /// number of its enclosing panel (0 if none) and a Locked flag. Locked is true whenever the
        /// panel is disabled or hidden. The parameter object is freed right after the command, so
        /// the owner may use it only during the call.
        /// </summary>
        internal void UpdateState()
        {
            Enabled = AttrEnabled;
            Visible = AttrVisible;
            ControlOwnerCommandParams.TSetNavigateInfoParam NavigateInfo =
              new ControlOwnerCommandParams.TSetNavigateInfoParam();
            NavigateInfo.FieldNo =
              ((ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0));
            // The panel never takes part in tab order, so TabStop is false and SequenceNo 0.
            NavigateInfo.TabStop = false;
            NavigateInfo.SequenceNo = 0;
            TControl PanelParent = GetPanelParent
              (Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TPanelCtrl.bp, this);
            if (PanelParent != null)
            {
                NavigateInfo.PanelParent =
                   CtlType.Units.CtlType.GetFieldNoFromFieldName(((PanelParent) as TPanelCtrl).FieldName, 0);
            }
            else NavigateInfo.PanelParent = 0;
            NavigateInfo.Locked = !(Enabled && Visible);
            NavigateInfo.Bounds = base.BoundsRect;
            NavigateInfo.Ctrl = this;
            FControlOwner
              .DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocSetNavigateInfo,
              NavigateInfo);
            NavigateInfo.Free();
            base.Refresh();
        }
        /// <summary>
        /// Dispatches commands from the host. Only dccRedraw and dccIsEnabled produce a result;
        /// focus and init commands, and any command not listed, return false.
        /// </summary>
        internal bool DoCommand(DelfControlUnit.TDelfControlCommand aCommand,
          object Param)
        {
            bool Result = false;
            switch (aCommand)
            {
                case DelfControlUnit.TDelfControlCommand.dccRedraw:
                    {
                        Result = DoRedraw((DelfControlCommandParams.TRedrawParam)Param);
                        break;
                    }
                case DelfControlUnit.TDelfControlCommand.dccFocused:
                case DelfControlUnit.TDelfControlCommand.dccFocusLost:
                    {
                        // Both focus commands share one branch: the flag becomes true for
                        // dccFocused and false for dccFocusLost, and the state is re-sent to the
                        // owner either way.
                        FIsFocused = aCommand == DelfControlUnit.TDelfControlCommand.dccFocused;
                        UpdateState();
                        break;
                    }
                case DelfControlUnit.TDelfControlCommand.dccIsEnabled:
                    {
                        Result = Enabled;
                        break;
                    }
                case DelfControlUnit.TDelfControlCommand.dccInitControl:
                    {
                        DoInitControl((DelfControlCommandParams.TInitControlParam)Param);
                        break;
                    }
            }
            return Result;
        }
        bool DelfControlUnit.IDelfControl.DoCommand(DelfControlUnit.TDelfControlCommand aCommand,
            object Param)
        {
            return DoCommand(aCommand, Param);
        }
        internal object GetInstance()
        {
            return this;
        }
        object DelfControlUnit.IDelfControl.GetInstance()
        {
            return GetInstance();
        }
        internal int GetFieldNo()
        {
            return CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0);
        }
        int DelfControlUnit.IDelfControl.GetFieldNo()
        {
            return GetFieldNo();
        }
        /// <summary>
        /// Owner and bridge must be stored before UpdateState, because the attribute reads and the
        /// navigation command both use them. The control handle comes from the field number of
        /// FFieldName, so FieldName has to be set before this command arrives.
        /// </summary>
        internal void DoInitControl(DelfControlCommandParams.TInitControlParam Param)
        {
            FControlOwner = Param.ControlOwner;
            FDelfViewBridge = Param.DelfViewBridge;
            FControlHandle =
              FDelfViewBridge.GetControlHandle((ushort)CtlType.Units.CtlType
              .GetFieldNoFromFieldName(FFieldName, 0));
            UpdateState();
            base.Cursor = TCursor.crArrow;
        }
        /// <summary>
        /// Returns true only when the changed attribute is EnabledAddress or VisibleAddress, after
        /// refreshing the state; other attributes return false and leave the panel unchanged. A
        /// visibility change also forwards the same redraw parameter to the owner as
        /// cocPanelVisibilityChanged.
        /// </summary>
        internal bool DoRedraw(DelfControlCommandParams.TRedrawParam Param)
        {
            int Attr;
            bool Result = true;
            Attr = Param.BinMsgArgObj.BinPath.Attribute;
            if ((Attr == EnabledAddress) || (Attr == VisibleAddress))
            {
                UpdateState();
                if (Attr == VisibleAddress)
                    FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocPanelVisibilityChanged, Param);
            }
            else
                Result = false;
            return Result;
        }
        /// <summary>
        /// BevelColor and UseDots are stored only for the colored style, the only style whose
        /// painting reads them.
        /// </summary>
        internal bool StoreColorProperty()
        {
            return FStyle == Ctlbevel.TBevelCtrlStyle.bvlColored;
        }
        internal void SetStyle(Ctlbevel.TBevelCtrlStyle Value)
        {
            // Repaints only when the value changes; setting the current style again does nothing.
            if (Value != FStyle)
            {
                FStyle = Value;
                Invalidate();
            }
        }
        internal void SetShape(int Value)
        {
            if (Value != FShape)
            {
                FShape = Value;
                Invalidate();
            }
        }
        /// <summary>
        /// Chooses one of three paths by Style. Colored fills the client area with a style-manager
        /// colour picked by BevelColor, with optional dotted lines at top and bottom. Invisible
        /// paints nothing. Every other style draws bevel lines in the colours chosen below, either
        /// as a full frame (Shape 0), as a doubled frame (Shape 15), or edge by edge from the Shape
        /// bits.
        /// </summary>
        protected internal override void Paint()
        {
            if ((FStyle == Ctlbevel.TBevelCtrlStyle.bvlColored) || (FStyle == Ctlbevel.TBevelCtrlStyle.bvlInvisible))
            {
                if (FStyle != Ctlbevel.TBevelCtrlStyle.bvlInvisible)
                {
                    // If BevelColor is none of the three listed values, the brush keeps whatever
                    // colour it already had.
                    switch (BevelColor)
                    {
                        case Ctlbevel.TBevelColor.bcColor1:
                            {
                                base.Canvas.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.PanelColor1;
                                break;
                            }
                        case Ctlbevel.TBevelColor.bcColor2:
                            {
                                base.Canvas.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.PanelColor2;
                                break;
                            }
                        case Ctlbevel.TBevelColor.bcColor3:
                            {
                                base.Canvas.Brush.Color = EvdeVel.TVifStyleManager.GetInstance(EvdeVel.TVifStyleManager.ay.jg).ColorMap.PanelColor3;
                                break;
                            }
                    }
                    base.Canvas.FillRect(Types.Rect(0, 0, base.Width - 1, base.Height - 1));
                    if (UseDots)
                    {
                        // Top and bottom dotted lines; DrawDottedLine marks every third pixel on
                        // horizontal lines.
                        DrawDottedLine(this, 0, 0, base.Width, 0);
                        DrawDottedLine(this, 0, base.Height - 1, base.Width - 1, base.Height - 1);
                    }
                }
            }
            else
            {
                TCanvas O = base.Canvas;
                O.Pen.Width = 1;
                TLineColors R = new TLineColors();
                TColor C;
                switch (FStyle)
                {
                    // Raised swaps the colours of the lowered styles, so light and shadow change
                    // sides.
                    case Ctlbevel.TBevelCtrlStyle.bvlLowered3D:
                    case Ctlbevel.TBevelCtrlStyle.bvlLowered:
                        {
                            R.Color1 = TColor.clBtnShadow;
                            R.Color2 = TColor.clBtnHighlight;
                            break;
                        }
                    case Ctlbevel.TBevelCtrlStyle.bvlLoweredBlack:
                        {
                            R.Color1 = TColor.clBlack;
                            R.Color2 = TColor.clBtnHighlight;
                            break;
                        }
                    case Ctlbevel.TBevelCtrlStyle.bvlRaised:
                        {
                            R.Color1 = TColor.clBtnHighlight;
                            R.Color2 = TColor.clBtnShadow;
                            break;
                        }
                }
                if (FShape == 0)
                {
                    // Shape 0 draws one frame: Color1 on the left and top, Color2 on the right and
                    // bottom.
                    DrawFrame(ref R, this, Types.Rect(0, 0, base.Width - 1, base.Height - 1));
                }
                else if ((FShape == (((1 | 2) | 4) | 8)) && (FStyle != Ctlbevel.TBevelCtrlStyle.bvlLowered3D))
                {
                    C = R.Color1;
                    R.Color1 = R.Color2;
                    DrawFrame(ref R, this, Types.Rect(1, 1, base.Width - 1, base.Height - 1));
                    R.Color2 = C;
                    R.Color1 = C;
                    DrawFrame(ref R, this, Types.Rect(0, 0, base.Width - 2, base.Height - 2));
                }
                else
                {
                    // Left edge (bit 1). For bvlLowered3D the left and top edges use shadow
                    // outside and black inside, while the right and bottom edges use shadow and
                    // highlight.
                    if ((FShape & 1) == 1)
                    {
                        if (FStyle == Ctlbevel.TBevelCtrlStyle.bvlLowered3D)
                        {
                            R.Color1 = TColor.clBtnShadow;
                            R.Color2 = TColor.clBlack;
                        }
                        // The outer left line is one pixel shorter when the bottom edge is also
                        // drawn.
                        if ((FShape & 8) == 8) DrawLine(this, R.Color1, 0, 0, 0, base.Height - 1);
                        else DrawLine(this, R.Color1, 0, 0, 0, base.Height);
                        DrawLine(this, R.Color2, 1, 0, 1, base.Height);
                    }
                    if ((FShape & 2) == 2)
                    {
                        if (FStyle == Ctlbevel.TBevelCtrlStyle.bvlLowered3D)
                        {
                            R.Color1 = TColor.clBtnShadow;
                            R.Color2 = TColor.clBlack;
                        }
                        if ((FShape & 4) == 4) DrawLine(this, R.Color1, 0, 0, base.Width - 1, 0);
                        else DrawLine(this, R.Color1, 0, 0, base.Width, 0);
                        // The inner top line starts at x 1 when there is a left edge, leaving
                        // column 0 to the left edge's outer line.
                        if ((FShape & 1) == 1) DrawLine(this, R.Color2, 1, 1, base.Width, 1);
                        else DrawLine(this, R.Color2, 0, 1, base.Width, 1);
                    }
                    if ((FShape & 4) == 4)
                    {
                        if (FStyle == Ctlbevel.TBevelCtrlStyle.bvlLowered3D)
                        {
                            R.Color1 = TColor.clBtnShadow;
                            R.Color2 = TColor.clBtnHighlight;
                        }
                        // Right edge (bit 4): outer line at Width-2, inner line at Width-1; the
                        // inner line starts at row 1 when the top edge is also drawn.
                        DrawLine(this, R.Color1, base.Width - 2, 0, base.Width - 2, base.Height);
                        if ((FShape & 2) == 2) DrawLine(this, R.Color2, base.Width - 1, 1, base.Width - 1, base.Height);
                        else DrawLine(this, R.Color2, base.Width - 1, 0, base.Width - 1, base.Height);
                    }
                    if ((FShape & 8) == 8)
                    {
                        if (FStyle == Ctlbevel.TBevelCtrlStyle.bvlLowered3D)
                        {
                            R.Color1 = TColor.clBtnShadow;
                            R.Color2 = TColor.clBtnHighlight;
                        }
                        // Bottom edge (bit 8): outer line at Height-2, inner line at Height-1,
                        // each shortened or moved in by one pixel where the right or left edge is
                        // also drawn.
                        if ((FShape & 4) == 4) DrawLine(this, R.Color1, 0, base.Height - 2, base.Width - 1, base.Height - 2);
                        else DrawLine(this, R.Color1, 0, base.Height - 2, base.Width, base.Height - 2);
                        if ((FShape & 1) == 1) DrawLine(this, R.Color2, 1, base.Height - 1, base.Width, base.Height - 1);
                        else DrawLine(this, R.Color2, 0, base.Height - 1, base.Width, base.Height - 1);
                    }
                }
            }
        }
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            // When FScrollable is false, bit 0x40 is cleared from the window style that the base
            // produced.
            if (!(FScrollable))
                Params.Style = (int)(Params.Style & ((unchecked(0xffffffff)) ^ 0x00000040));
        }
        /// <summary>
        /// While the panel is visible and not being destroyed, every message is first passed to the
        /// owner, then handled here. For message 7 the default handling runs first and, if the
        /// panel is not yet focused and not activating, the owner is asked to focus its field. For
        /// message 8 the owner is told to remove focus, with WParam as an integer, before the
        /// default handling, and only if the panel is focused.
        /// </summary>
        protected internal override void WndProc(ref TMessage Message)
        {
            if (Visible && ((ComponentState & TComponentState.csDestroying) == 0))
                ControlOwnerCommandParams.TNotifyMessageParam.Execute(FControlOwner, ref Message);
            ControlOwnerCommandParams.TAskForFocusParam AskForFocusParam;
            SimpleObjects.TIntegerObject IntParam;
            int EXPR = (int)Message.Msg;
            if (EXPR == 7)
            {
                base.WndProc(ref Message);
                if (!FIsFocused && !FActivating)
                {
                    AskForFocusParam = new ControlOwnerCommandParams.TAskForFocusParam
                        (this, (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
                    FControlOwner
                      .DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus,
                      AskForFocusParam);
                    AskForFocusParam.Free();
                }
            }
            else if (EXPR == 8)
            {
                if (FIsFocused)
                {
                    IntParam = new SimpleObjects.TIntegerObject
                        (((int)Message.WParam));
                    FControlOwner
                      .DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocRemoveFocus,
                      IntParam);
                    IntParam.Free();
                }
                base.WndProc(ref Message);
            }
            else base.WndProc(ref Message);
        }
        protected internal override void SetName
          ([In][TComponentName] string Value)
        {
            // Outside loading every new name is passed to the base; while loading it is passed on
            // only when the comparison on the current Name returns 0.
            if (((ComponentState & TComponentState.csLoading) == 0) ||
              (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747
              (Name, "") == 0))
                base.SetName(Value);
        }
        /// <summary>
        /// With a positive EnabledAddress, or when the bridge does not use the DC engine, the
        /// bridge's enabled flag for a handle cloned at that address decides; otherwise the current
        /// Enabled is returned, so UpdateState leaves it as it is.
        /// </summary>
        protected internal bool GetAttrEnabled()
        {
            bool Result;
            if ((FEnabledAddress > 0) || !(FDelfViewBridge.UsesDcEngine()))
                Result = FDelfViewBridge.FlagOn(GetControlHandle(EnabledAddress), DelfControlUnit.TDelfFlags.dcfEnabled);
            else
                Result = Enabled;
            return Result;
        }
        /// <summary>
        /// Same rule as GetAttrEnabled, using VisibleAddress and the visible flag.
        /// </summary>
        protected internal bool GetAttrVisible()
        {
            bool Result;
            if ((FVisibleAddress > 0) || !(FDelfViewBridge.UsesDcEngine()))
                Result = FDelfViewBridge.FlagOn(GetControlHandle(VisibleAddress),
                DelfControlUnit.TDelfFlags.dcfVisible);
            else
                Result = Visible;
            return Result;
        }
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            base.MouseDown(Button, Shift, X, Y);
        }
        /// <summary>
        /// Assigned as OnDragOver in the constructor, so every drag over the panel is accepted
        /// whatever its source.
        /// </summary>
        protected internal void EventDragOver(Object Sender, Object Source, int X,
          int Y, TDragState State, ref bool Accept)
        {
            Accept = true;
        }
        /// <summary>
        /// Expects Source to be a TDragDropInfo. Its text is appended to the panel's Text only when
        /// the owner grants the first focus request; the focus parameter is freed in finally even
        /// if the cast or command fails.
        /// </summary>
        protected internal void EventDragDrop(Object Sender, Object Source, int X,
          int Y)
        {
            ControlOwnerCommandParams.TAskForFocusParam AskForFocusParam =
              new ControlOwnerCommandParams.TAskForFocusParam
             (this, (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0));
            try
            {
                if (FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus,
                  AskForFocusParam))
                {
                    Text = Text + (((DragDropUnit.TDragDropInfo)Source).Text);
                    FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus,
                      AskForFocusParam);
                }
            }
            finally { AskForFocusParam.Free(); }
        }
        protected internal override void Loaded()
        {
            base.Loaded();
            // Runs after the properties are streamed in, so the stored values are the loaded
            // bounds, not the constructor defaults.
            OriginalTop = base.Top;
            OriginalLeft = base.Left;
            OriginalHeight = base.Height;
            OriginalWidth = base.Width;
        }
        /// <summary>
        /// Wires the drag handlers, shows hints independently of the parent and starts with Style
        /// bvlInvisible and both addresses 0; owner, bridge and handle stay unset until
        /// dccInitControl.
        /// </summary>
        public TPanelCtrl(Component AnOwner) : base(AnOwner)
        {
            base.ParentFont = false;
            base.ParentShowHint = false;
            base.ShowHint = true;
            base.OnDragOver = EventDragOver;
            base.OnDragDrop = EventDragDrop;
            FDelfViewBridge = null;
            FControlHandle = null;
            FIsFocused = false;
            Tag = 28;
            FSaveHint = "";
            FEnabledAddress = 0;
            FVisibleAddress = 0;
            FStyle = Ctlbevel.TBevelCtrlStyle.bvlInvisible;
        }
        public override void Destroy()
        {
            // Disposed_ makes a second Destroy call do nothing.
            if (!(Disposed_))
            {
                FControlHandle = null;
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// For another TPanelCtrl, the common windowed-control settings are copied first, then
        /// identifiers, template, field name, state, Style, BevelColor and Align; any other source
        /// goes to the base Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if ((Source) is TPanelCtrl)
            {
                CtlType.Units.CtlType.AssignWinControl(this, (Source) as TWinControl);
                TPanelCtrl SourceCtrl = (Source) as TPanelCtrl;
                FLongIdent = SourceCtrl.LongIdent;
                Enabled = SourceCtrl.Enabled;
                FTemplate = SourceCtrl.Template;
                FFieldName = SourceCtrl.FieldName;
                Visible = SourceCtrl.Visible;
                Style = SourceCtrl.Style;
                BevelColor = SourceCtrl.BevelColor;
                base.Align = SourceCtrl.Align;
            }
            else base.Assign(Source);
        }
        /// <summary>
        /// Borrows the screen device context with the panel's font and releases it before the
        /// canvas is freed; panel bounds are not changed.
        /// </summary>
        public void UpdateBounds()
        {
            TCanvas C = new TCanvas();
            try
            {
                C.Handle = Windows.GetDC(IntPtr.Zero);
                C.Font = base.Font;
                string W = "M";
                Windows.ReleaseDC(IntPtr.Zero, C.Handle);
            }
            finally { C.Free(); }
        }
        /// <summary>
        /// Clears the list and adds no names.
        /// </summary>
        public void GetDelfProperties(TStringList DelfPropList)
        {
            DelfPropList.Clear();
        }
        [Browsable(false)]
        public Component Group
        {
            get
            {
                return FGroup;
            }
            set
            {
                FGroup = value;
            }
        }
        [Browsable(false)]
        public bool AttrEnabled
        {
            get
            {
                return GetAttrEnabled();
            }
        }
        [Browsable(false)]
        public bool AttrVisible
        {
            get
            {
                return GetAttrVisible();
            }
        }
        [Browsable(false)]
        public int OriginalTop
        {
            get
            {
                return FOriginalTop;
            }
            set
            {
                FOriginalTop = value;
            }
        }
        [Browsable(false)]
        public int OriginalLeft
        {
            get
            {
                return FOriginalLeft;
            }
            set
            {
                FOriginalLeft = value;
            }
        }
        [Browsable(false)]
        public int OriginalHeight
        {
            get
            {
                return FOriginalHeight;
            }
            set
            {
                FOriginalHeight = value;
            }
        }
        [Browsable(false)]
        public int OriginalWidth
        {
            get
            {
                return FOriginalWidth;
            }
            set
            {
                FOriginalWidth = value;
            }
        }
        /// <summary>
        /// Reports only Enabled as a template property; Self is not used.
        /// </summary>
        [TMethodAttribute(0x04)]
        public static void GetTemplateProperties(TPanelCtrl.bp Self,
          TStringList Properties)
        {
            Properties.Clear();
            Properties.Add("Enabled");
        }
        [Browsable(true)]
        public string Template
        {
            get
            {
                return FTemplate;
            }
            set
            {
                FTemplate = value;
            }
        }
        public string GetIdent()
        {
            return FFieldName;
        }
        /// <summary>
        /// Fills the list with six property names in a fixed order; Self is not used.
        /// </summary>
        [TMethodAttribute(0x04)]
        public static void GetProperties(TPanelCtrl.bp Self,
          TStringList PropList)
        {
            PropList.Clear();
            PropList.Add("Comment");
            PropList.Add("Formula");
            PropList.Add("Params");
            PropList.Add("Visible");
            PropList.Add("Left");
            PropList.Add("Top");
        }
        public void SetGroup(Component AGroup)
        {
            FGroup = AGroup;
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int EnabledAddress
        {
            get
            {
                return FEnabledAddress;
            }
            set
            {
                FEnabledAddress = value;
            }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int VisibleAddress
        {
            get
            {
                return FVisibleAddress;
            }
            set
            {
                FVisibleAddress = value;
            }
        }
        [Browsable(true)]
        public string FieldName
        {
            get
            {
                return FFieldName;
            }
            // Goes through SetFieldName; a new name takes effect for the control handle only at
            // the next dccInitControl.
            [param: In]
            set
            {
                SetFieldName(value);
            }
        }
        [Browsable(true)]
        public string LongIdent
        {
            get
            {
                return FLongIdent;
            }
            set
            {
                FLongIdent = value;
            }
        }
        [Browsable(true)]
        public new bool Enabled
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
        [Browsable(true)]
        [Variant]
        public object Tag
        {
            // Returns the base integer tag as an object.
            [return: Variant]
            get
            {
                return base.Tag;
            }
            [param: Variant]
            set
            {
                // Any value is converted with Convert.ToInt32: null gives 0, and a string that is
                // not a number throws.
                base.Tag = global::System.Convert.ToInt32(value);
            }
        }
        [Browsable(true)]
        public Ctlbevel.TBevelColor BevelColor
        {
            get
            {
                return FBevelColor;
            }
            // Stores the colour without invalidating; a change shows at the next paint.
            set
            {
                FBevelColor = value;
            }
        }
        public bool stored_BevelColor()
        {
            // Stored only for the colored style; see StoreColorProperty.
            return StoreColorProperty();
        }
        [Browsable(true)]
        public bool UseDots
        {
            get
            {
                return FUseDots;
            }
            // Like BevelColor, this setter does not trigger a repaint.
            set
            {
                FUseDots = value;
            }
        }
        public bool stored_UseDots()
        {
            return StoreColorProperty();
        }
        [DefaultValue((short)1)]
        [Browsable(true)]
        public Ctlbevel.TBevelCtrlStyle Style
        {
            get
            {
                return FStyle;
            }
            set
            {
                SetStyle(value);
            }
        }
        [DefaultValue(0)]
        [Browsable(true)]
        public int Shape
        {
            get
            {
                return FShape;
            }
            set
            {
                SetShape(value);
            }
        }
        [Browsable(true)]
        public new bool Visible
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
        /// Forces the unit's class constructor to run before any TPanelCtrl is used.
        /// </summary>
        static TPanelCtrl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CtlPanelUnit.Units.CtlPanelUnit).TypeHandle);
        }
        /// <summary>
        /// Draws a frame with two polylines meeting at the top-right and bottom-left corners:
        /// Color1 from bottom-left up and across the top, Color2 down the right side and back along
        /// the bottom.
        /// </summary>
        private static void DrawFrame([In] ref TLineColors A, [In] TPanelCtrl Self, [In] TRect R)
        {
            TCanvas V = Self.Canvas;
            V.Pen.Color = A.Color1;
            TCanvas _with1 = V;
            _with1.Polyline(new TPoint[] { Types.Point(R.Left, R.Bottom),
            Types.Point(R.Left,R.Top),Types.Point(R.Right, R.Top)});
            V.Pen.Color = A.Color2;
            _with1 = V;
            _with1.Polyline(new TPoint[] {Types.Point(R.Right, R.Top),
            Types.Point( R.Right, R.Bottom),Types.Point( R.Left, R.Bottom)});
        }

        /// <summary>
        /// Sets the pen colour and draws one segment from X1,Y1 to X2,Y2.
        /// </summary>
        private static void DrawLine([In] TPanelCtrl Self, TColor C, int X1, int Y1, int X2, int Y2)
        {
            TCanvas O = Self.Canvas;
            O.Pen.Color = C;
            O.MoveTo(X1, Y1);
            O.LineTo(X2, Y2);
        }

        /// <summary>
        /// Sets single black pixels along a vertical or horizontal line, from the smaller
        /// coordinate up to but not including the larger. Vertical lines mark every second pixel
        /// and horizontal lines every third: from X 0 to 10 the pixels are 0, 3, 6 and 9.
        /// Zero-length lines and lines that are neither vertical nor horizontal draw nothing.
        /// </summary>
        private static void DrawDottedLine([In] TPanelCtrl Self, int X1, int Y1, int X2, int Y2)
        {
            int I, Stop;
            if (X1 == X2)
            {
                I = Borland.Vcl.Units.Math.MinIntValue(new int[] { Y1, Y2 });
                Stop = Borland.Vcl.Units.Math.MaxIntValue(new int[] { Y1, Y2 });
                if (I < Stop)
                    do
                    {
                        Self.Canvas.set_Pixels(X1, I, TColor.clBlack);
                        I += 2;
                    }
                    while (!(I >= Stop));
            }
            else if (Y1 == Y2)
            {
                I = Borland.Vcl.Units.Math.MinIntValue(new int[] { X1, X2 });
                Stop = Borland.Vcl.Units.Math.MaxIntValue(new int[] { X1, X2 });
                if (I < Stop)
                    do
                    {
                        Self.Canvas.set_Pixels(I, Y1, TColor.clBlack);
                        I += 3;
                    }
                    while (!(I >= Stop));
            }
        }
    }
}
