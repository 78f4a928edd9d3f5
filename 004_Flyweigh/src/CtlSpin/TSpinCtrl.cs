/*
 * A spin-button control sits in a field-based form and is driven by a control owner and a view
 * bridge, which it receives when it is initialised. It carries a field name, an enter order and
 * increment, maximum and minimum settings, each of the three kept as text and as a number. The
 * owner sends commands through DoCommand, and dccInitControl must come first: the owner, the
 * bridge, the field's control handle and the click handlers are all set only there. Clicks ask the
 * owner for focus while the control is inactive, activation selects the field through the bridge,
 * and key presses become navigation requests posted to the owner's queue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CtlSpin
{
    [global::Borland.Delphi.TUnitNameAttribute("CtlSpin")] 
    public partial class TSpinCtrl : global::Borland.Vcl.TSpinButton, global::DelfControlUnit.IDelfControl
    {
        /// <summary>
        /// Side of FAssociate that SetAlignButton places the control on; the constructor starts it
        /// at udRight.
        /// </summary>
        internal TUDAlignButton FAlignButton;
        /// <summary>
        /// Control to sit beside. Notification clears it when that component is removed, so
        /// SetAlignButton's null check also covers a neighbour that has gone.
        /// </summary>
        internal global::Borland.Vcl.TControl FAssociate;
        internal string FAssociateIdent;
        /// <summary>
        /// Set in DoInitControl; supplies the field's control handle and is told to select the
        /// field on activation.
        /// </summary>
        internal global::DelfViewBridgeUnit.IDelfViewBridge FDelfViewBridge;
        internal int FValueAddress;
        /// <summary>
        /// Handle fetched from the bridge for this field number at initialisation. GetControlHandle
        /// clones it per address, and Destroy drops it.
        /// </summary>
        internal global::DelfViewBridgeUnit.IControlDataHandle FControlHandle;
        /// <summary>
        /// Reported to the owner as the navigation sequence number, narrowed to UInt16.
        /// </summary>
        internal uint FEnterOrder;
        /// <summary>
        /// Every field number this class sends out (focus requests, navigation info, handle lookup)
        /// comes from this name through GetFieldNoFromFieldName with 0 as the second argument.
        /// </summary>
        internal string FFieldName;
        internal global::ControlOwnerUnit.IControlOwner FControlOwner;
        /// <summary>
        /// True from dccActivateControl until dccDeactivateControl; while it is false, a click
        /// first asks the owner for focus.
        /// </summary>
        internal bool FIsActive;
        /// <summary>
        /// Increment, Max and Min are each held twice, as text and as a double. Each setter
        /// refreshes the other form, so a pair stays in step only when it is written through the
        /// setters.
        /// </summary>
        internal string FIncrement;
        internal double FIncrementValue;
        internal string FMax;
        internal double FMaxValue;
        internal string FMin;
        internal double FMinValue;
        /// <summary>
        /// TabStop as it was when the control was activated, restored on deactivation.
        /// </summary>
        internal bool FSaveTabStop;
        internal bool FWrap;
        /// <summary>
        /// Attached to OnDownClick in DoInitControl, so it never runs before the owner is known. It
        /// asks for focus only while inactive, then calls ProcessButton(false) in either case.
        /// </summary>
        internal void DownClicked(object Sender) 
        {
            {
                if (!FIsActive)
                {
                    global::ControlOwnerCommandParams.TAskForFocusParam AAskForFocusParam = new global::ControlOwnerCommandParams.TAskForFocusParam(this, (global::System.UInt32)(global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0)));
                    FControlOwner.DoCommand(global::ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, AAskForFocusParam);
                    // The parameter is freed as soon as DoCommand returns, so the owner must not
                    // hold on to it.
                    AAskForFocusParam?.Free();
                }
                ProcessButton(false);
            }
        }
        /// <summary>
        /// Needs DoInitControl to have run, since FControlHandle is set only there; each call
        /// returns a new clone for the given address.
        /// </summary>
        internal global::DelfViewBridgeUnit.IControlDataHandle GetControlHandle(int Address) 
        {
            return FControlHandle.Clone(Address);
        }
        internal void ProcessButton(bool Up) 
        {
        }
        /// <summary>
        /// The associate's position is read only when an associate is set. Example: associate Left
        /// 100 and Width 50, this Width 20: udLeft gives Left 80, so the right edge touches the
        /// associate; any other value gives Left 150. Assigning Associate alone never moves the
        /// control.
        /// </summary>
        internal void SetAlignButton(TUDAlignButton Value) 
        {
            FAlignButton = Value;
            if (FAssociate != null)
            {
                this.Top = FAssociate.Top;
                if (FAlignButton == TUDAlignButton.udLeft)
                {
                    this.Left = FAssociate.Left - this.Width;
                }
                else
                {
                    this.Left = FAssociate.Left + FAssociate.Width;
                }
            }
        }
        internal void SetFieldName(global::System.String /* [REF] */ Value) 
        {
            FFieldName = Value;
        }
        /// <summary>
        /// Keeps the text exactly as given and sets FIncrementValue from what the helper returns
        /// for it. The helper also takes Code by reference.
        /// </summary>
        internal void SetIncrement(global::System.String /* [REF] */ Value) 
        {
            FIncrement = Value;
            global::System.Int32 Code = default;
            FIncrementValue = global::Borland.Delphi.Units.System.__nc2c159e84b433db553fafc5e(FIncrement, ref Code);
        }
        /// <summary>
        /// FloatToStr follows the locale's decimal separator, so every comma is replaced with a dot
        /// afterwards. Example: 0.5 formatted as "0,5" under a comma locale is stored as "0.5".
        /// </summary>
        internal void SetIncrementValue(global::System.Double /* [REF] */ Value) 
        {
            FIncrementValue = Value;
            FIncrement = global::Borland.Vcl.Units.SysUtils.FloatToStr(FIncrementValue);
            FIncrement = global::Borland.Vcl.Units.StrUtils.AnsiReplaceStr(FIncrement, ",", ".");
        }
        /// <summary>
        /// Same text-to-number pairing as SetIncrement, for the maximum.
        /// </summary>
        internal void SetMax(global::System.String /* [REF] */ Value) 
        {
            FMax = Value;
            global::System.Int32 Code = default;
            FMaxValue = global::Borland.Delphi.Units.System.__nc2c159e84b433db553fafc5e(FMax, ref Code);
        }
        /// <summary>
        /// Same number-to-text pairing as SetIncrementValue, for the maximum.
        /// </summary>
        internal void SetMaxValue(global::System.Double /* [REF] */ Value) 
        {
            FMaxValue = Value;
            FMax = global::Borland.Vcl.Units.SysUtils.FloatToStr(FMaxValue);
            FMax = global::Borland.Vcl.Units.StrUtils.AnsiReplaceStr(FMax, ",", ".");
        }
        /// <summary>
        /// Same text-to-number pairing as SetIncrement, for the minimum.
        /// </summary>
        internal void SetMin(global::System.String /* [REF] */ Value) 
        {
            FMin = Value;
            global::System.Int32 Code = default;
            FMinValue = global::Borland.Delphi.Units.System.__nc2c159e84b433db553fafc5e(FMin, ref Code);
        }
        /// <summary>
        /// Same number-to-text pairing as SetIncrementValue, for the minimum.
        /// </summary>
        internal void SetMinValue(global::System.Double /* [REF] */ Value) 
        {
            FMinValue = Value;
            FMin = global::Borland.Vcl.Units.SysUtils.FloatToStr(FMinValue);
            FMin = global::Borland.Vcl.Units.StrUtils.AnsiReplaceStr(FMin, ",", ".");
        }
        /// <summary>
        /// Counterpart of DownClicked for the up button, ending with ProcessButton(true).
        /// </summary>
        internal void UpClicked(object Sender) 
        {
            {
                if (!FIsActive)
                {
                    global::ControlOwnerCommandParams.TAskForFocusParam AAskForFocusParam = new global::ControlOwnerCommandParams.TAskForFocusParam(this, (global::System.UInt32)(global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0)));
                    FControlOwner.DoCommand(global::ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, AAskForFocusParam);
                    AAskForFocusParam?.Free();
                }
                ProcessButton(true);
            }
        }
        /// <summary>
        /// Reports its bounds, field number, tab stop, enter order and panel parent to the owner
        /// for keyboard navigation; a control that is disabled or hidden is reported as locked.
        /// </summary>
        internal void UpdateState() 
        {
            global::ControlOwnerCommandParams.TSetNavigateInfoParam ANavigateInfoParam = new global::ControlOwnerCommandParams.TSetNavigateInfoParam();
            {
                ANavigateInfoParam.Bounds = this.BoundsRect;
                // The field number and enter order are both narrowed to UInt16 for the parameter.
                ANavigateInfoParam.FieldNo = (global::System.UInt16)(global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
                ANavigateInfoParam.TabStop = this.TabStop;
                ANavigateInfoParam.SequenceNo = (global::System.UInt16)FEnterOrder;
                ANavigateInfoParam.Locked = !(Enabled && Visible);
                ANavigateInfoParam.Ctrl = this;
            }
            // The panel parent is sent as the field number of the enclosing TPanelCtrl, or 0 when
            // GetPanelParent finds none.
            global::Borland.Vcl.TControl APanel = global::CtlPanelUnit.TPanelCtrl.GetPanelParent(global::CtlPanelUnit.TPanelCtrl.bp.jx, this);
            if (APanel != null)
            {
                ANavigateInfoParam.PanelParent = global::CtlType.Units.CtlType.GetFieldNoFromFieldName(((global::CtlPanelUnit.TPanelCtrl)(APanel)).FieldName, 0);
            }
            else
            {
                ANavigateInfoParam.PanelParent = 0;
            }
            // Sent directly to the owner, after which the parameter is freed, so the owner must
            // copy anything it needs.
            FControlOwner.DoCommand(global::ControlOwnerUnit.TControlOwnerCommand.cocSetNavigateInfo, ANavigateInfoParam);
            ANavigateInfoParam?.Free();
        }
        /// <summary>
        /// Only dccIsEnabled sets the result. Every other command, handled or not, returns false.
        /// Param is cast to the class matching the command, so a parameter of another type throws
        /// InvalidCastException.
        /// </summary>
        internal bool DoCommand(global::DelfControlUnit.TDelfControlCommand ACommand, global::System.Object /* [REF] */ Param) 
        {
            bool result = false;
            switch (ACommand)
            {
                case global::DelfControlUnit.TDelfControlCommand.dccActivateControl:
                {
                    DoActivateControl((global::DelfControlCommandParams.TActivateControlParam)(Param));
                }
                break;
                case global::DelfControlUnit.TDelfControlCommand.dccDeactivateControl:
                {
                    // Restores the TabStop saved at activation. Without an earlier activation,
                    // FSaveTabStop still holds its default of false.
                    this.TabStop = FSaveTabStop;
                    FIsActive = false;
                }
                break;
                case global::DelfControlUnit.TDelfControlCommand.dccInitControl:
                {
                    DoInitControl((global::DelfControlCommandParams.TInitControlParam)(Param));
                }
                break;
                case global::DelfControlUnit.TDelfControlCommand.dccFeSetFieldVisible:
                {
                    Visible = ((global::DelfControlCommandParams.TSetFieldVisibleParam)(Param)).Visible;
                    // Visible and Enabled together decide the Locked flag, so the owner is sent
                    // fresh navigation info at once.
                    UpdateState();
                }
                break;
                case global::DelfControlUnit.TDelfControlCommand.dccFeSetFieldEnabled:
                {
                    Enabled = ((global::DelfControlCommandParams.TSetFieldEnabledParam)(Param)).Enabled;
                    UpdateState();
                }
                break;
                case global::DelfControlUnit.TDelfControlCommand.dccIsEnabled:
                {
                    result = Enabled;
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// The IDelfControl members only forward to the internal methods of the same name.
        /// </summary>
        bool global::DelfControlUnit.IDelfControl.DoCommand(global::DelfControlUnit.TDelfControlCommand ACommand, global::System.Object /* [REF] */ Param) 
        {
            return DoCommand(ACommand, Param);
        }
        internal int GetFieldNo() 
        {
            return global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0);
        }
        int global::DelfControlUnit.IDelfControl.GetFieldNo() 
        {
            return GetFieldNo();
        }
        internal object GetInstance() 
        {
            return this;
        }
        object global::DelfControlUnit.IDelfControl.GetInstance() 
        {
            return GetInstance();
        }
        /// <summary>
        /// TabStop is saved before it is forced on, so deactivation can restore it. The bridge
        /// selects the field with a handle cloned for ValueAddress, and the control reports itself
        /// back as ControlToFocus. The bridge and handle must already have been set by
        /// DoInitControl.
        /// </summary>
        internal void DoActivateControl(global::DelfControlCommandParams.TActivateControlParam Param) 
        {
            FSaveTabStop = this.TabStop;
            this.TabStop = true;
            FIsActive = true;
            SetFocus();
            FDelfViewBridge.SelectField(GetControlHandle(this.ValueAddress), (global::System.UInt32)(global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0)));
            Param.ControlToFocus = this;
        }
        /// <summary>
        /// Order matters: the bridge is stored before the handle is fetched from it, and the owner
        /// before UpdateState reports to it. UpClicked and DownClicked are attached only here, so
        /// neither runs before initialisation.
        /// </summary>
        internal void DoInitControl(global::DelfControlCommandParams.TInitControlParam Param) 
        {
            FControlOwner = Param.ControlOwner;
            FDelfViewBridge = Param.DelfViewBridge;
            FControlHandle = FDelfViewBridge.GetControlHandle((global::System.UInt16)(global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0)));
            UpdateState();
            this.set_OnUpClick(new global::Borland.Vcl.TNotifyEvent(UpClicked));
            this.set_OnDownClick(new global::Borland.Vcl.TNotifyEvent(DownClicked));
            this.Cursor = unchecked(global::Borland.Vcl.TCursor.crArrow);
        }
        /// <summary>
        /// Outside loading, every new name is passed to the base. While loading, it is passed on
        /// only when the helper call on the current Name and an empty string returns 0.
        /// </summary>
        protected internal override void SetName(global::System.String /* [REF] */ Value)
        {
            if ((global::Borland.Vcl.TComponentHelper.get_ComponentState(this) & global::Borland.Vcl.TComponentState.csLoading) == 0 || global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(base.Name, "") == 0)
            {
                base.SetName(Value);
            }
        } 
        /// <summary>
        /// The base sees the key first, and nothing is posted unless a key matched. Any Alt or Ctrl
        /// in Shift skips the mapping entirely.
        /// </summary>
        protected internal override void KeyDown(ref global::System.UInt16 Key, global::Borland.Vcl.TShiftState Shift) 
        {
            base.KeyDown(ref Key, Shift);
            global::CtlType.TNavigateDirection ANavigateDirection = global::CtlType.TNavigateDirection.ngNone;
            if (!(((Shift & global::Borland.Vcl.TShiftState.ssAlt) != 0)
            || ((Shift & global::Borland.Vcl.TShiftState.ssCtrl) != 0)))
            {
                // With Shift, key 9 maps to ngPreviousTab and keys 37 to 40 map to the four
                // shifted directions.
                if ((Shift & global::Borland.Vcl.TShiftState.ssShift) != 0)
                {
                    switch (Key)
                    {
                        case 9:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngPreviousTab;
                        }
                        break;
                        case 37:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngShiftLeft;
                        }
                        break;
                        case 38:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngShiftUp;
                        }
                        break;
                        case 39:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngShiftRight;
                        }
                        break;
                        case 40:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngShiftDown;
                        }
                        break;
                    }
                }
                else
                {
                    // Without Shift, key 9 maps to ngNextTab, 37 and 39 to left and right, 33 and
                    // 34 to page moves, and 36 and 35 to home and end. Keys 38 and 40 are mapped
                    // only in the Shift branch.
                    switch (Key)
                    {
                        case 9:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngNextTab;
                        }
                        break;
                        case 37:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngLeft;
                        }
                        break;
                        case 39:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngRight;
                        }
                        break;
                        case 33:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngPageUp;
                        }
                        break;
                        case 34:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngPageDown;
                        }
                        break;
                        case 36:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngHome;
                        }
                        break;
                        case 35:
                        {
                            ANavigateDirection = global::CtlType.TNavigateDirection.ngEnd;
                        }
                        break;
                    }
                }
            }
            if (ANavigateDirection != global::CtlType.TNavigateDirection.ngNone)
            {
                Navigate(ANavigateDirection);
            }
        }
        /// <summary>
        /// Drops the reference when the associated component is removed, so SetAlignButton does not
        /// read a freed control.
        /// </summary>
        protected internal override void Notification(global::System.ComponentModel.Component AComponent, global::Borland.Vcl.TOperation Operation) 
        {
            base.Notification(AComponent, Operation);
            if (Operation == global::Borland.Vcl.TOperation.opRemove && (object.Equals(AComponent, FAssociate)))
            {
                FAssociate = null;
            }
        }
        /// <summary>
        /// Hands a new TNavigateParam to TControlOwnerCommandQueue.Post instead of calling the
        /// owner's DoCommand, and does not free the parameter itself.
        /// </summary>
        protected internal void Navigate(global::CtlType.TNavigateDirection NavigateDirection) 
        {
            global::ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, global::ControlOwnerUnit.TControlOwnerCommand.cocNavigate, new global::ControlOwnerCommandParams.TNavigateParam((global::System.UInt16)(global::CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0)), NavigateDirection));
        }
        /// <summary>
        /// Increment, Max and Min are assigned through their properties, so the numeric fields
        /// become 1, 100 and 0 from the texts. AlignButton is set on the field, so nothing is
        /// repositioned during construction.
        /// </summary>
        public TSpinCtrl(global::System.ComponentModel.Component AOwner) : base(AOwner) 
        {
            this.ParentShowHint = false;
            this.ShowHint = true;
            this.ParentFont = false;
            FIsActive = false;
            Tag = global::Borland.Vcl.VariantHelper.op_Implicit(23);
            FAlignButton = TUDAlignButton.udRight;
            this.Increment = "1";
            this.Max = "100";
            this.Min = "0";
            this.Height = 22;
        } 
        /// <summary>
        /// Disposed_ makes a second call do nothing; the handle reference is dropped before the
        /// base destroy runs.
        /// </summary>
        public override void Destroy() 
        {
            if (!Disposed_)
            {
                FControlHandle = null;
                base.Destroy();
                Disposed_ = true;
            }
        } 
        /// <summary>
        /// For another TSpinCtrl, AssignControl runs first and then the listed settings are copied.
        /// The three texts go through their setters, so the numeric values are derived again. Any
        /// other source falls back to the base Assign.
        /// </summary>
        public override void Assign(global::System.MarshalByRefObject Source) 
        {
            if (Source is global::CtlSpin.TSpinCtrl)
            {
                global::CtlType.Units.CtlType.AssignControl(this, (Source as global::Borland.Vcl.TWinControl));
                global::CtlSpin.TSpinCtrl NewCtrl = (Source as global::CtlSpin.TSpinCtrl);
                {
                    // Taken by reference, so both controls now share the same neighbour.
                    FAssociate = NewCtrl.Associate;
                    FEnterOrder = NewCtrl.EnterOrder;
                    this.Increment = NewCtrl.Increment;
                    this.Max = NewCtrl.Max;
                    this.Min = NewCtrl.Min;
                    FWrap = NewCtrl.Wrap;
                    this.Visible = NewCtrl.Visible;
                }
            }
            else
            {
                base.Assign(Source);
            }
        }
        /// <summary>
        /// The numeric views of Increment, Max and Min are hidden from the designer; writing one
        /// rewrites the matching text with a dot as the decimal separator.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)] 
        public double IncrementValue
        {
            get
            {
                return FIncrementValue;
            }
            set
            {
                this.SetIncrementValue(value);
            }
        }
        [global::System.ComponentModel.Browsable(false)] 
        public double MaxValue
        {
            get
            {
                return FMaxValue;
            }
            set
            {
                this.SetMaxValue(value);
            }
        }
        [global::System.ComponentModel.Browsable(false)] 
        public double MinValue
        {
            get
            {
                return FMinValue;
            }
            set
            {
                this.SetMinValue(value);
            }
        }
        /// <summary>
        /// Clears PropList and refills it with a fixed list of 17 property names, in the order
        /// shown.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(4u)] 
        public static void GetProperties(global::CtlSpin.TSpinCtrl Self, global::Borland.Vcl.TStringList PropList) 
        {
            PropList.Clear();
            PropList.Add("AlignButton");
            PropList.Add("Associate");
            PropList.Add("AssociateIdent");
            PropList.Add("EnterOrder");
            PropList.Add("FieldName");
            PropList.Add("Height");
            PropList.Add("Increment");
            PropList.Add("Left");
            PropList.Add("Max");
            PropList.Add("Min");
            PropList.Add("ParentFont");
            PropList.Add("ParentShowHint");
            PropList.Add("ShowHint");
            PropList.Add("Tag");
            PropList.Add("Wrap");
            PropList.Add("Width");
            PropList.Add("Top");
        }
        /// <summary>
        /// Assigning goes through SetAlignButton, which repositions the control when Associate is
        /// set.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((short)(1))] 
        [global::System.ComponentModel.Browsable(true)] 
        public TUDAlignButton AlignButton
        {
            get
            {
                return FAlignButton;
            }
            set
            {
                SetAlignButton(value);
            }
        }
        /// <summary>
        /// A plain field write; the control does not move until AlignButton is assigned again.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)] 
        public global::Borland.Vcl.TControl Associate
        {
            get
            {
                return FAssociate;
            }
            set
            {
                FAssociate = value;
            }
        }
        [global::System.ComponentModel.Browsable(true)] 
        public string AssociateIdent
        {
            get
            {
                return FAssociateIdent;
            }
            set
            {
                FAssociateIdent = value;
            }
        }
        [global::System.ComponentModel.Browsable(true)] 
        public uint EnterOrder
        {
            get
            {
                return FEnterOrder;
            }
            set
            {
                FEnterOrder = value;
            }
        }
        /// <summary>
        /// The handle and navigation info are derived from this name during initialisation, so a
        /// later change reaches only code that looks the name up again.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)] 
        public global::System.String /* [REF] */ FieldName
        {
            get
            {
                return FFieldName;
            }
            set
            {
                SetFieldName(value);
            }
        }
        /// <summary>
        /// Re-exposes the base Height with a default of 22, matching the constructor.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(22)] 
        [global::System.ComponentModel.Browsable(true)] 
        public int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }
        /// <summary>
        /// Assigning goes through SetIncrement, so IncrementValue follows the new text.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)] 
        public global::System.String /* [REF] */ Increment
        {
            get
            {
                return FIncrement;
            }
            set
            {
                SetIncrement(value);
            }
        }
        [global::System.ComponentModel.Browsable(true)] 
        public global::System.String /* [REF] */ Max
        {
            get
            {
                return FMax;
            }
            set
            {
                SetMax(value);
            }
        }
        [global::System.ComponentModel.Browsable(true)] 
        public global::System.String /* [REF] */ Min
        {
            get
            {
                return FMin;
            }
            set
            {
                SetMin(value);
            }
        }
        [global::System.ComponentModel.DefaultValue((short)(0))] 
        [global::System.ComponentModel.Browsable(true)] 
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
        [global::System.ComponentModel.Browsable(true)] 
        [global::System.ComponentModel.DefaultValue((short)(0))] 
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
        /// <summary>
        /// The setter stores Convert.ToInt32 of the value. A string "7" becomes 7, null becomes 0,
        /// and a non-numeric string throws FormatException.
        /// </summary>
        [global::Borland.Vcl.Variant] 
        [global::System.ComponentModel.Browsable(true)] 
        public object Tag
        {
            [return : global::Borland.Vcl.Variant]
            get
            {
                return base.Tag;
            }
            [param: global::Borland.Vcl.Variant]
            set
            {
                base.Tag = global::System.Convert.ToInt32(value);
            }
        }
        [global::System.ComponentModel.Browsable(true)] 
        public bool Wrap
        {
            get
            {
                return FWrap;
            }
            set
            {
                FWrap = value;
            }
        }
        /// <summary>
        /// Address for which the control handle is cloned when the control is activated.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)] 
        [global::System.ComponentModel.Browsable(true)] 
        public int ValueAddress
        {
            get
            {
                return FValueAddress;
            }
            set
            {
                FValueAddress = value;
            }
        }
    }
}
