/*
 * Provides a speed button that works with a data view through an owner object and a view bridge.
 * It sends its command to that bridge when clicked, and hands focus and keyboard handling to a
 * shared helper window. DoInitControl must run before anything else, because it stores the owner
 * and bridge, resolves the control data handle from the field number and hooks OnClick. After
 * that, enabled and visible state is read through the bridge, and each change is reported back to
 * the owner as navigation info. Activating the button moves the shared TSpeedFlyWeight window onto
 * it and focuses it. That window's key handlers turn keys into posted navigation requests or into
 * synthetic mouse presses on the focused button. TScale is a separate pair of integers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using CtlType;
using CtlPanelUnit;
using ControlOwnerUnit;
using ControlOwnerCommandParams;
using DelfControlUnit;
using DelfControlCommandParams;
using DelfAddressUnit;
using DelfViewBridgeUnit;
using DelfTypesUnit;
using EvdeVel;
using SimpleObjects;

using CtlBtn;
using Flyweigh;


namespace CtlBtn 
{
  //  "TSpeedCtrl"

  [TUnitName("CtlBtn")]
  public partial class TSpeedCtrl : TSpeedButton, IDelfControl
  {
    //  "TSpeedCtrl.Create"
    public TSpeedCtrl(Component AnOwner) : base(AnOwner)
    {
      // Defaults applied before any streamed properties: bkWindows gives a command offset of 0, so
      // Command is sent unchanged until Kind is changed.
      FKind = TButtonKind.bkWindows;
      Height = 28;
      Width = 28;
      ParentShowHint = false;
      ShowHint = true;
      ParentFont = false;
      FIsActive = false;
      FCloseButton = false;
      Tag = (sbyte)22;
      // Delphi Initialization
    { 
      // The addresses start at 0, and GetAttrEnabled/GetAttrVisible treat 0 as "no address"
      // whenever the bridge reports that it uses the Dc engine.
      FSaveHint = "";
      FValueAddress = 0;
      FEnabledAddress = 0;
      FVisibleAddress = 0;
    }

    }
    //  "TSpeedCtrl.Destroy"
    public override void Destroy()
    {
      // Guard that makes repeated Destroy calls harmless; Disposed_ is set only after base.Destroy
      // has run.
      if (Disposed_)
        return;

      // Drops the data handle, so GetControlHandle, and anything that reaches it, can no longer be
      // used after destruction.
      FControlHandle = null;

      base.Destroy();
      Disposed_ = true;
    }

    //  "TSpeedCtrl.Assign"
    public override void Assign(MarshalByRefObject Source)
    {
      // Only another TSpeedCtrl gets the field-by-field copy; any other source goes to the
      // inherited Assign.
      if ((Source as TSpeedCtrl) != null)
      {
        // The shared control attributes are copied first, then the button-specific fields below
        // are written directly to their backing fields, so no setter side effects run.
        CtlType.Units.CtlType.AssignControl(this, Source as TSpeedCtrl);
        TSpeedCtrl _TSpeedCtrl = Source as TSpeedCtrl;
        FCloseButton = _TSpeedCtrl.CloseButton;
        FFieldName = _TSpeedCtrl.FieldName;
        FTabStop = _TSpeedCtrl.TabStop;
        FCommand = _TSpeedCtrl.Command;
        FCommandParam = _TSpeedCtrl.CommandParam;
        FEnterOrder = _TSpeedCtrl.EnterOrder;
        FKind = _TSpeedCtrl.Kind;
        FStyle = _TSpeedCtrl.Style;
        Caption = _TSpeedCtrl.Caption;
        Glyph = _TSpeedCtrl.Glyph;
        Tag = _TSpeedCtrl.Tag;
        Font = _TSpeedCtrl.Font;
        Visible = _TSpeedCtrl.Visible;
        Flat = _TSpeedCtrl.Flat;
      }
      else
      {
        base.Assign(Source);
      }
    }


    //  "TSpeedCtrl.Navigate"
    /// <summary>
    /// Public Methods of TSpeedCtrl
    /// </summary>
    public void Navigate(TNavigateDirection NavigateDirection)
    {
      // Queued through the command queue rather than sent with DoCommand, so the owner handles the
      // move after this call returns (for example, after the key handler that triggered it has
      // finished).
      TControlOwnerCommandQueue.Post(  // New
        FControlOwner, 
        TControlOwnerCommand.cocNavigate, 
        new TNavigateParam(
          (ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0)
          , 
          NavigateDirection
        )
      ); // New
    }

    //  "TSpeedCtrl.ProcessButton"
    public void ProcessButton()
    {
      // Re-entrancy guard: if processing the command causes another click or a ProcessButton call,
      // the nested call is ignored.
      if (!FProcessingButton)
      {
        FProcessingButton = true;
        try
        {
          // The command sent is Command plus the Kind offset, cast to ushort so only the low 16
          // bits survive. Example: Kind bkStandard with Command 5 gives 0x7000 + 5 = 0x7005. The
          // form-close request follows only when the bridge returns true and CloseButton is set.
          if (FDelfViewBridge.ProcessButton((ushort)(Command + CommandOffset), FCommandParam, FAssociateDelfAddress) && FCloseButton)
          {
            // The owner receives the same combined command value, wrapped in an integer object
            // that is freed right after the synchronous DoCommand call.
            TIntegerObject IntObj = new TIntegerObject((int)(Command + CommandOffset));
            FControlOwner.DoCommand(TControlOwnerCommand.cocCloseForm, IntObj);
            IntObj.Free();
          }
        }
        finally
        {
          // Reset in finally, so an exception from the bridge or the owner does not leave the
          // button permanently ignoring clicks.
          FProcessingButton = false;
        }
      }
    }

    /// <summary>
    /// Protected/Internal methods of TSpeedCtrl
    /// </summary>
    //  "TSpeedCtrl.Clicked"
    internal void Clicked(Object Sender)
    {
      // An inactive button first asks the owner for focus (passing itself and its field number),
      // so focus handling happens before the command is processed.
      if (!FIsActive)
      {
        // New
        TAskForFocusParam AskForFocusParam = new TAskForFocusParam(this, (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0)); // New
        FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, AskForFocusParam); // New
        AskForFocusParam.Free();
      }
      ProcessButton();
    }
    /// <summary>
    /// Message handler for a custom message; LParam carries the print state and WParam carries the
    /// target device context or the value passed on.
    /// </summary>
    [MessageMethod(12294)]
    //  "TSpeedCtrl.CMViperPrint"
    public virtual void CMViperPrint(ref TMessage Message)
    {
      TPrintState PrintState;
      TCanvas Canvas;
      TRect Rect;
      PrintState = (TPrintState)(Message.LParam.ToInt32());

      // In the layout state the message is passed on through Perform with the same WParam, and no
      // drawing is done here.
      if (PrintState == TPrintState.psLayout)
      {
        Perform(15, Message.WParam, IntPtr.Zero);
      }
      else
      {
        // The canvas is attached to the handle in WParam. It draws a dashed outline of the client
        // area and then the field name inside it, instead of the button's normal look.
        Canvas = new TCanvas();
        try
        {
          Canvas.Handle = Message.WParam;
          Rect = GetClientRect();
          Canvas.Pen.Style = TPenStyle.psDash;
          Canvas.Pen.Color = TVifStyleManager.GetInstance().ColorMap.EnabledText;
          Canvas.Brush.Style = TBrushStyle.bsClear;
          Canvas.Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
          CtlType.Units.CtlType.SetStyleFormat(Canvas.Font, TTextStyle.tsNormal);
          Canvas.Font.Color = TVifStyleManager.GetInstance().ColorMap.EnabledText;
          // A null field name is drawn with length 0, so the text call receives an empty run
          // rather than a null dereference on Length.
          Windows.DrawText(Canvas.Handle, FFieldName, (FFieldName == null ? 0 : FFieldName.Length), ref Rect, 256);
        }
        finally
        {
          Canvas.Free();
        }
      }
    }

    //  "TSpeedCtrl.GetControlHandle"
    internal IControlDataHandle GetControlHandle(int Address)
    {
      // Every handle for a particular address is a clone of the one resolved in DoInitControl, so
      // this fails before initialization or after Destroy.
      return FControlHandle.Clone(Address);
    }

    //  "TSpeedCtrl.SetCtrlFOn"
    internal void SetCtrlFOn(bool CtrlFOn)
    {
      // Turning the field info on saves the current hint and replaces it. Example: FieldName
      // "Amount" and ValueAddress 12 give the hint "Amount/12". Turning it off restores whatever
      // was saved by the last "on" call.
      if (CtrlFOn == true)
      {
        FSaveHint = Hint;
        Hint = FFieldName + "/" + SysUtils.IntToStr(ValueAddress);
      }
      else
        Hint = FSaveHint;
    }

    //  "TSpeedCtrl.SetFieldName"
    internal void SetFieldName(string Value)
    {
      // Only the backing field is set; the data handle and navigation info are not recomputed
      // until the next init or update command.
      FFieldName = Value;
    }

    //  "TSpeedCtrl.UpdateState"
    internal virtual void UpdateState(Boolean AEnabled, Boolean AVisible)
    {
      // Applies the state to the VCL control first, so the Locked flag below is computed from the
      // values just set.
      Enabled = AEnabled;
      Visible = AVisible;


      // New
      TSetNavigateInfoParam SetNavigateInfoParam
        = new TSetNavigateInfoParam();
      // The navigation info gives the owner the button's bounds, field number, tab settings and
      // entry order, so it can navigate between controls.
      SetNavigateInfoParam.Bounds = BoundsRect;
      SetNavigateInfoParam.FieldNo = (ushort)(CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
      // Locked is true when the button is either disabled or hidden.
      SetNavigateInfoParam.Locked = !(Enabled && Visible);
      SetNavigateInfoParam.TabStop = TabStop;
      SetNavigateInfoParam.SequenceNo = (ushort)(EnterOrder);
      // The same combined value that ProcessButton sends to the bridge. Example: bkApplication
      // with Command 3 gives 0x700D + 3 = 0x7010.
      SetNavigateInfoParam.ButtonCommand = (ushort)(GetCommandOffset() + Command);

      SetNavigateInfoParam.Ctrl = this;
      // When the button sits inside a panel control, that panel's field number is reported;
      // otherwise 0 is sent as the panel parent.
      TControl PanelParent = TPanelCtrl.GetPanelParent(this);
      if (PanelParent != null)
        SetNavigateInfoParam.PanelParent = CtlType.Units.CtlType.GetFieldNoFromFieldName((PanelParent as TPanelCtrl).FieldName, 0);
      else
        SetNavigateInfoParam.PanelParent = 0;
      // Sent synchronously; the parameter object is freed right after the owner returns.
      FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, SetNavigateInfoParam);
      SetNavigateInfoParam.Free();
    } // TSpeedCtrl.UpdateState

    //  "TSpeedCtrl.GetCommandOffset"
    internal uint GetCommandOffset()
    {
      uint Result;
      // Maps Kind to the base added to Command: bkApplication gives 0x700D, bkStandard gives
      // 0x7000, and bkWindows or any other value gives 0.
      switch (Kind)
      {
        case TButtonKind.bkApplication:
          Result = 0x700D;
          break;
        case TButtonKind.bkStandard:
          Result = 0x7000;
          break;
        case TButtonKind.bkWindows:
          Result = 0;
          break;
        default:
          Result = 0;
          break;
      }
      return Result;
    }

    //  "TSpeedCtrl.GetFlyWeight"
    internal TWinControl GetFlyWeight()
    {
      TWinControl Result;
      // The owner supplies the shared fwSpeed helper window through Param.FlyWeight. The parameter
      // object is freed in finally even if the owner throws.
      TGetFlyWeightParam Param = new TGetFlyWeightParam(TFlyWeightType.fwSpeed);
      try
      {
        FControlOwner.DoCommand(
          TControlOwnerCommand.cocGetFlyWeight, 
          Param
        );
        Result = (TWinControl)Param.FlyWeight;
      }
      finally
      {
        Param.Free();
      }
      return Result;
    }


    /// <summary>
    /// Explicit interface entry points forward to the internal methods of the same name, so owners
    /// holding only IDelfControl reach the same logic.
    /// </summary>
    bool IDelfControl.DoCommand(TDelfControlCommand aCommand
      , object Param)
    {
      return DoCommand(aCommand, Param);
    }

    //  "TSpeedCtrl.DoCommand"
    internal Boolean DoCommand(TDelfControlCommand aCommand
      , System.Object Param)
    {
      // Result stays false for every command except dccRedraw and dccIsEnabled, and for any
      // command not listed.
      Boolean Result = false;
      switch (aCommand)
      {
        // Visibility, enablement and navigation-update requests all re-read both attributes
        // through the bridge and report fresh navigation info.
        case TDelfControlCommand.dccFeSetFieldVisible:
        case TDelfControlCommand.dccFeSetFieldEnabled:
          case TDelfControlCommand.dccUpdateNavigateInfo:
          {
            UpdateState(AttrEnabled, AttrVisible);
          }
          break;
        case TDelfControlCommand.dccShowFieldInfo:
          {
            SetCtrlFOn(((TBooleanObject)Param).Value);
          }
          break;
        case TDelfControlCommand.dccRedraw:
          {
            Result = DoRedraw((TRedrawParam)(Param));
          }
          break;
        case TDelfControlCommand.dccActivateControl:
          {
            DoActivateControl((TActivateControlParam)Param);
          }
          break;
        case TDelfControlCommand.dccInitControl:
          {
            DoInitControl((TInitControlParam)Param);
          }
          break;
        case TDelfControlCommand.dccDeactivateControl:
          {
            DoDeactivateControl();
          }
          break;
        // Answers with the control's current VCL Enabled value, not with the bridge flag.
        case TDelfControlCommand.dccIsEnabled:
          Result = this.Enabled;
          break;
      }
      return Result;
    } // TSpeedCtrl.DoCommand

    object IDelfControl.GetInstance()
    {
      return GetInstance();
    }

    //  "TSpeedCtrl.GetInstance"
    internal object GetInstance()
    {
      object Result;
      Result = this; // New (Getter ohne var-Param)
      return Result;
    }

    int IDelfControl.GetFieldNo()
    {
      return GetFieldNo();
    }

    //  "TSpeedCtrl.GetFieldNo"
    internal int GetFieldNo()
    {
      // The field number is derived from FFieldName each time rather than stored.
      return CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0);
    }

    //  "TSpeedCtrl.DoRedraw"
    internal bool DoRedraw(TRedrawParam Param)
    {
      // Returns true only when the redraw message targets this button's visible or enabled
      // attribute, so the caller can tell the message was handled.
      bool Result = true;
      TDelfValueRec DelfValueRec;
      // The visible address is checked first; if FVisibleAddress and FEnabledAddress are equal,
      // only the visibility branch runs. The new flag is the first entry of the data list, where
      // any nonzero VBoolean means true.
      if (Param.BinMsgArgObj.BinPath.Attribute == FVisibleAddress)
      {
        DelfValueRec = Param.BinMsgArgObj.BinDataList[0].Value;
        UpdateState(Enabled, (DelfValueRec.VBoolean != 0 ? true : false));
      }
      else
      {
        // Here only enablement changes; the current Visible value is kept and passed back in.
        if (Param.BinMsgArgObj.BinPath.Attribute == FEnabledAddress)
        {
          DelfValueRec = Param.BinMsgArgObj.BinDataList[0].Value;
          UpdateState((DelfValueRec.VBoolean != 0 ? true : false), Visible);
        }
        else
          Result = false;
      }
      return Result;
    }

    //  "TSpeedCtrl.DoActivateControl"
    internal void DoActivateControl(TActivateControlParam Param)
    {
      // Activation moves the shared helper window onto this button first, then marks the button
      // active only if it is enabled, so a disabled button never draws the focus frame.
      TSpeedFlyWeight FlyWeight = (TSpeedFlyWeight)GetFlyWeight();
      FlyWeight.Activate(this);
      FIsActive = Enabled;
      // Tells the bridge which field is selected, using a handle cloned at ValueAddress together
      // with the field number.
      FDelfViewBridge.SelectField(GetControlHandle(ValueAddress), (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
      Repaint();
      // Reports this button back to the caller as the control that should receive focus.
      Param.ControlToFocus = this;
    }

    //  "TSpeedCtrl.DoInitControl"
    internal void DoInitControl(TInitControlParam Param)
    {
      // The owner and bridge stored here are used by almost every other method, so this command
      // has to come first.
      FControlOwner = Param.ControlOwner;
      FDelfViewBridge = Param.DelfViewBridge;
      // The data handle is resolved once from the field number; later handles are clones of it.
      FControlHandle = FDelfViewBridge.GetControlHandle((ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
      // An associated address is built only when the handle has an address; otherwise
      // FAssociateDelfAddress stays unset and ProcessButton passes it on as it is.
      if (FControlHandle.Address() != null)
      {
        // The associated address takes the handle's path, with its attribute replaced by
        // AssociateAddress.
        FAssociateDelfAddress = TDelfAddressFactory.New(FControlHandle.Address());
        FAssociateDelfAddress.BinPath.Attribute = FAssociateAddress;
      }
      // The first state update reads both flags through the bridge and registers the navigation
      // info before click handling is enabled.
      UpdateState(AttrEnabled, AttrVisible);
      OnClick = Clicked;
    }

    //  "TSpeedCtrl.DoDeactivateControl"
    internal void DoDeactivateControl()
    {
      // Releases the shared helper window and clears the active flag; the repaint removes the
      // dotted focus frame drawn by Paint.
      TSpeedFlyWeight FlyWeight = (TSpeedFlyWeight)GetFlyWeight();
      FlyWeight.Deactivate();
      FIsActive = false;
      base.Repaint(); // New
    }


    //  "TSpeedCtrl.SetName"
    protected internal override void SetName(string Value)
    {
      // While the component is loading, a name is accepted only if none is set yet, so the first
      // name streamed in is kept. Outside loading, every rename goes through.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 || string.IsNullOrEmpty(Name))
        base.SetName(Value);
    }


    //  "TSpeedCtrl.Paint"
    protected internal override void Paint()
    {
      base.Paint();
      // The focus frame is drawn only while the button is both active and enabled. It is inset 3
      // pixels at the top and left and 4 pixels at the right and bottom: a 28x28 button gets the
      // rectangle (3,3,24,24).
      if (FIsActive && Enabled)
      {
        Windows.SetRect(out TRect r, 3, 3, Width - 4, Height - 4);
        CtlType.Units.CtlType.DrawBlackDottedRect(Canvas, r);
      }
    }


    //  "TSpeedCtrl.GetAttrEnabled"
    protected internal bool GetAttrEnabled()  // New bool
    {
      bool Result;
      // The bridge flag is read when an enabled address is set, or whenever the bridge does not
      // use the Dc engine, even with address 0. Otherwise the control's own Enabled value is
      // returned.
      if (FEnabledAddress > 0 || FDelfViewBridge.UsesDcEngine() == false)
        Result = FDelfViewBridge.FlagOn(GetControlHandle(EnabledAddress), 2);
      else
        Result = Enabled;
      return Result;
    }


    //  "TSpeedCtrl.GetAttrVisible"
    protected internal bool GetAttrVisible()  // New bool
    {
      bool Result;
      // Same rule as GetAttrEnabled, using the visible address and flag 4; the fallback is the
      // control's own Visible value.
      if (FVisibleAddress > 0 || FDelfViewBridge.UsesDcEngine() == false)
        Result = FDelfViewBridge.FlagOn(GetControlHandle(VisibleAddress), 4);
      else
        Result = Visible;
      return Result;
    }

    /// <summary>
    /// Property Getters and Setters of TSpeedCtrl
    /// </summary>
    [Browsable(false)]
    //  "TSpeedCtrl.CommandOffset"
    public uint CommandOffset  // New uint
    {
      // Computed from Kind on every read; there is no setter.
      get
      {
        return GetCommandOffset();
      }
    }

    /// <summary>
    /// AttrEnabled and AttrVisible query the bridge on each read, so they can only be used after
    /// DoInitControl has set FDelfViewBridge.
    /// </summary>
    [Browsable(false)]
    //  "TSpeedCtrl.AttrEnabled"
    public bool AttrEnabled  // New bool
    {
      get
      {
        return GetAttrEnabled();
      }
    }

    [Browsable(false)]
    //  "TSpeedCtrl.AttrVisible"
    public bool AttrVisible  // New bool
    {
      get
      {
        return GetAttrVisible();
      }
    }

    /// <summary>
    /// The Font and Caption accessors pass straight through to the inherited property.
    /// </summary>
    [SpecialName]
    //  "TSpeedCtrl.Font"
    public TFont get_Font() // TWinControl is Overridden
    {
      TFont Result;
      Result = base.Font; // Propertyread
      return Result;
    }

    [SpecialName]
    //  "TSpeedCtrl.Font"
    public void set_Font(TFont Value) // TWinControl is Overridden
    {
      base.Font = Value;
    }
    new public bool stored_Font()
    {
      bool Result;
      Result = base.stored_Font(); // OverridedPropertyRead
      return Result;
    }

    //  "TSpeedCtrl.GetIdent"
    public string GetIdent()  // New String
    {
      string Result;
      Result = FFieldName; // New (Getter ohne var-Param)
      return Result;
    }

    [Browsable(true)]
    //  "TSpeedCtrl.Associate"
    public TControl Associate  // New TControl
    {
      get  // Getter
      {
        TControl Result;
        Result = FAssociate; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_Associate
      set  // Setter  TSpeedCtrl.set_Associate
      {
        FAssociate = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_Associate
    }

    [Browsable(true)]
    //  "TSpeedCtrl.AssociateIdent"
    public string AssociateIdent  // New String
    {
      get  // Getter
      {
        string Result;
        Result = FAssociateIdent; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_AssociateIdent
      set  // Setter  TSpeedCtrl.set_AssociateIdent
      {
        FAssociateIdent = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_AssociateIdent
    }

    [SpecialName]
    //  "TSpeedCtrl.Caption"
    public string get_Caption() // TWinControl is Overridden
    {
      string Result;
      Result = base.Caption; // Propertyread
      return Result;
    }

    [SpecialName]
    //  "TSpeedCtrl.Caption"
    public void set_Caption(string Value) // TWinControl is Overridden
    {
      base.Caption = Value;
    }
    new public bool stored_Caption()
    {
      bool Result;
      Result = base.stored_Caption(); // OverridedPropertyRead
      return Result;
    }
    [Browsable(true)]
    [DefaultValue((short)0)]
    //  "TSpeedCtrl.CloseButton"
    public Boolean CloseButton  // New Boolean
    {
      get  // Getter
      {
        Boolean Result;
        Result = FCloseButton; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_CloseButton
      set  // Setter  TSpeedCtrl.set_CloseButton
      {
        FCloseButton = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_CloseButton
    }
    [Browsable(true)]
    //  "TSpeedCtrl.Command"
    public uint Command  // New uint
    {
      get  // Getter
      {
        uint Result;
        Result = FCommand; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_Command
      set  // Setter  TSpeedCtrl.set_Command
      {
        FCommand = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_Command
    }
    [Browsable(true)]
    //  "TSpeedCtrl.CommandParam"
    public string CommandParam  // New String
    {
      get  // Getter
      {
        string Result;
        Result = FCommandParam; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_CommandParam
      set  // Setter  TSpeedCtrl.set_CommandParam
      {
        FCommandParam = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_CommandParam
    }
    [Browsable(true)]
    //  "TSpeedCtrl.EnterOrder"
    public uint EnterOrder  // New uint
    {
      get  // Getter
      {
        uint Result;
        Result = FEnterOrder; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_EnterOrder
      set  // Setter  TSpeedCtrl.set_EnterOrder
      {
        FEnterOrder = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_EnterOrder
    }
    [Browsable(true)]
    //  "TSpeedCtrl.FieldName"
    public string FieldName  // New String
    {
      get  // Getter
      {
        string Result;
        Result = FFieldName; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_FieldName
      set  // Setter  TSpeedCtrl.set_FieldName
      {
        SetFieldName(value); // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_FieldName
    }
    [DefaultValue((short)2)]
    [Browsable(true)]
    //  "TSpeedCtrl.Kind"
    public TButtonKind Kind  // New TButtonKind
    {
      get  // Getter
      {
        TButtonKind Result;
        Result = FKind; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_Kind
      set  // Setter  TSpeedCtrl.set_Kind
      {
        FKind = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_Kind
    }
    [Browsable(true)]
    [DefaultValue((short)0)]
    //  "TSpeedCtrl.ParentFont"
    public Boolean ParentFont  // New Boolean
    {
      get  // Getter
      {
        Boolean Result;
        Result = base.ParentFont; // Propertyread
        return Result;
      } // TSpeedCtrl.get_ParentFont
      set  // Setter  TSpeedCtrl.set_ParentFont
      {
        base.ParentFont = value; // OverridePropertyWrite
      } // TSpeedCtrl.set_ParentFont
    }
    [DefaultValue((short)0)]
    [Browsable(true)]
    //  "TSpeedCtrl.ParentShowHint"
    public Boolean ParentShowHint  // New Boolean
    {
      get  // Getter
      {
        Boolean Result;
        Result = base.ParentShowHint; // Propertyread
        return Result;
      } // TSpeedCtrl.get_ParentShowHint
      set  // Setter  TSpeedCtrl.set_ParentShowHint
      {
        base.ParentShowHint = value; // OverridePropertyWrite
      } // TSpeedCtrl.set_ParentShowHint
    }
    [DefaultValue((short)0)]
    [Browsable(true)]
    //  "TSpeedCtrl.Style"
    public TButtonStyle Style  // New TButtonStyle
    {
      get  // Getter
      {
        TButtonStyle Result;
        Result = FStyle; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_Style
      set  // Setter  TSpeedCtrl.set_Style
      {
        FStyle = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_Style
    }
    [DefaultValue((short)0)]
    [Browsable(true)]
    //  "TSpeedCtrl.TabStop"
    public Boolean TabStop  // New Boolean
    {
      get  // Getter
      {
        Boolean Result;
        Result = FTabStop; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_TabStop
      set  // Setter  TSpeedCtrl.set_TabStop
      {
        FTabStop = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_TabStop
    }
    [Variant]
    [Browsable(true)]
    //  "TSpeedCtrl.Tag"
    public object Tag  // New Variant
    {
      [return: Variant]
      get  // Getter
      {
        object Result;
        Result = base.Tag; // Propertyread (Variant)
        return Result;
      } // TSpeedCtrl.get_Tag
      [param: Variant]
      set  // Setter  TSpeedCtrl.set_Tag
      {
        // Any value assigned is converted with Convert.ToInt32, so a string such as "22" is stored
        // as 22, while a value that cannot be converted throws.
        base.Tag = global::System.Convert.ToInt32(value); // Variant
      } // TSpeedCtrl.set_Tag
    }
    [DefaultValue(0)]
    [Browsable(true)]
    //  "TSpeedCtrl.AssociateAddress"
    public int AssociateAddress  // New Integer
    {
      get  // Getter
      {
        int Result;
        Result = FAssociateAddress; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_AssociateAddress
      set  // Setter  TSpeedCtrl.set_AssociateAddress
      {
        FAssociateAddress = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_AssociateAddress
    }
    [DefaultValue(0)]
    [Browsable(true)]
    //  "TSpeedCtrl.ValueAddress"
    public int ValueAddress  // New Integer
    {
      get  // Getter
      {
        int Result;
        Result = FValueAddress; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_ValueAddress
      set  // Setter  TSpeedCtrl.set_ValueAddress
      {
        FValueAddress = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_ValueAddress
    }
    [DefaultValue(0)]
    [Browsable(true)]
    //  "TSpeedCtrl.EnabledAddress"
    public Int32 EnabledAddress  // New Integer
    {
      get  // Getter
      {
        int Result;
        Result = FEnabledAddress; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_EnabledAddress
      set  // Setter  TSpeedCtrl.set_EnabledAddress
      {
        FEnabledAddress = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_EnabledAddress
    }
    [Browsable(true)]
    [DefaultValue(0)]
    //  "TSpeedCtrl.VisibleAddress"
    public Int32 VisibleAddress  // New Integer
    {
      get  // Getter
      {
        int Result;
        Result = FVisibleAddress; // New (Getter ohne var-Param)
        return Result;
      } // TSpeedCtrl.get_VisibleAddress
      set  // Setter  TSpeedCtrl.set_VisibleAddress
      {
        FVisibleAddress = value; // New (Setter ohne var-Param)
      } // TSpeedCtrl.set_VisibleAddress
    }


    /*[DELFOR_IGNORE_BEGIN]*/
// Klassenvariablen und Eventvariablen 
    internal int FValueAddress;
    /// <summary>
    /// Attribute address for the enabled flag; 0 means unset when the bridge uses the Dc engine.
    /// </summary>
    internal int FEnabledAddress;
    internal int FVisibleAddress;
    /// <summary>
    /// Built in DoInitControl from the data handle's address plus AssociateAddress, and sent along
    /// with every button command.
    /// </summary>
    internal IDelfAddress FAssociateDelfAddress;
    internal int FAssociateAddress;
    internal TControl FAssociate;
    internal string FAssociateIdent;
    /// <summary>
    /// Set in DoInitControl; used for command dispatch, field selection and flag reads.
    /// </summary>
    internal IDelfViewBridge FDelfViewBridge;
    internal bool FCloseButton;
    internal uint FCommand;
    internal string FCommandParam;
    /// <summary>
    /// Resolved in DoInitControl and cleared in Destroy; the source of every cloned handle.
    /// </summary>
    internal IControlDataHandle FControlHandle;
    internal uint FEnterOrder;
    internal string FFieldName;
    internal IControlOwner FControlOwner;
    /// <summary>
    /// True while this button owns the shared helper window and is enabled; it decides whether a
    /// click first asks for focus and whether the focus frame is drawn.
    /// </summary>
    internal bool FIsActive;
    internal TButtonKind FKind;
    /// <summary>
    /// Holds the hint that was in place before field info was switched on.
    /// </summary>
    internal string FSaveHint;
    internal TButtonStyle FStyle;
    internal bool FTabStop;
    /// <summary>
    /// Set only for the duration of ProcessButton, to block nested processing.
    /// </summary>
    internal bool FProcessingButton;
    /*[DELFOR_IGNORE_END]*/
  } // TSpeedCtrl
} // CtlBtn



namespace Flyweigh
{
  //  "TSpeedFlyWeight"

  [TUnitName("Flyweigh")]
  public class TSpeedFlyWeight : TWinControl
  {
    /// <summary>
    /// The button the shared helper window currently stands in for; its key handlers send all work
    /// to this control.
    /// </summary>
    internal TSpeedCtrl FFocusedSpeedCtrl = null;

    //  "TSpeedFlyWeight.SpeedKeyDown"
    internal void SpeedKeyDown(Object Sender, ref UInt16 Key, TShiftState Shift)
    {
      TNavigateDirection NavigateDirection = TNavigateDirection.ngNone;
      // Any key combined with Ctrl or Alt is ignored. With Shift held, only the tab and arrow
      // codes map to navigation directions.
      if ((Shift & TShiftState.ssCtrl) == 0 && (Shift & TShiftState.ssAlt) == 0)
      {
        if ((Shift & TShiftState.ssShift) != 0)
        {
          switch (Key)
          {
            case 9:
              NavigateDirection = TNavigateDirection.ngPreviousTab;
              break;
            case 37:
              NavigateDirection = TNavigateDirection.ngShiftLeft;
              break;
            case 38:
              NavigateDirection = TNavigateDirection.ngShiftUp;
              break;
            case 39:
              NavigateDirection = TNavigateDirection.ngShiftRight;
              break;
            case 40:
              NavigateDirection = TNavigateDirection.ngShiftDown;
              break;
          }
        }
        else
        {
          // Without Shift, key codes 13 and 32 press the focused button instead of navigating;
          // SpeedKeyUp sends the matching release.
          switch (Key)
          {
            case 13:
            case 32:
              FFocusedSpeedCtrl.Perform(513, IntPtr.Zero, IntPtr.Zero); // WM_LBUTTONDOWN
              break;
            case 8:
              NavigateDirection = TNavigateDirection.ngPrevious;
              break;
            case 9:
              NavigateDirection = TNavigateDirection.ngNextTab;
              break;
            case 37:
              NavigateDirection = TNavigateDirection.ngLeft;
              break;
            case 38:
              NavigateDirection = TNavigateDirection.ngUp;
              break;
            case 39:
              NavigateDirection = TNavigateDirection.ngRight;
              break;
            case 40:
              NavigateDirection = TNavigateDirection.ngDown;
              break;
            case 33:
              NavigateDirection = TNavigateDirection.ngPageUp;
              break;
            case 34:
              NavigateDirection = TNavigateDirection.ngPageDown;
              break;
            case 36:
              NavigateDirection = TNavigateDirection.ngHome;
              break;
            case 35:
              NavigateDirection = TNavigateDirection.ngEnd;
              break;
          }
        }
        // Navigation is posted on behalf of the focused button, and Key is set to 0 so the key is
        // not processed any further. The press codes leave Key unchanged.
        if (NavigateDirection != TNavigateDirection.ngNone)
        {
          FFocusedSpeedCtrl.Navigate(NavigateDirection);
          Key = 0;
        }
      }
    }

    //  "TSpeedFlyWeight.SpeedKeyUp"
    internal void SpeedKeyUp(Object Sender, ref UInt16 Key, TShiftState Shift)
    {
      // Releases the mouse press that SpeedKeyDown sent for the same two key codes, completing a
      // click on the focused button.
      if (Key == 32 || Key == 13)
      {
        FFocusedSpeedCtrl.Perform(514, IntPtr.Zero, IntPtr.Zero); // WM_LBUTTONUP
      }
    }

    //  "TSpeedFlyWeight.Create"
    public TSpeedFlyWeight(Component AOwner) 
                    : base(AOwner)
    {
      Name = "SpeedFlyWeight";
      // The owner must implement IControlOwner; the cast is checked at construction time.
      FControlOwner = (IControlOwner)AOwner;
      OnKeyDown = SpeedKeyDown;
      OnKeyUp = SpeedKeyUp;
      // Starts hidden; Activate shows it and Reset hides it again.
      Visible = false;
    }
    //  "TSpeedFlyWeight.Activate"
    public void Activate(TSpeedCtrl FocusedSpeedCtrl)
    {
      // Guards against Activate being re-entered while a previous call is running; SetFocus below
      // triggers the focus handling in WndProc, which calls the owner.
      if (!FActivating)
      {
        FActivating = true;
        try
        {
          Deactivate();
          FFocusedSpeedCtrl = FocusedSpeedCtrl;
          // The window is placed at the button's top-left corner with zero size, so it receives
          // keyboard focus without covering the button.
          SetBounds(FFocusedSpeedCtrl.Left, FFocusedSpeedCtrl.Top, 0, 0);
          Hint = FFocusedSpeedCtrl.Hint;
          BringToFront();
          // Visible is set before SetFocus, and WndProc forwards messages and requests focus only
          // while the window is visible.
          Visible = true;
          SetFocus();
        }
        finally
        {
          FActivating = false;
        }
      }
    }
    //  "TSpeedFlyWeight.Deactivate"
    public void Deactivate()
    {
    }
    //  "TSpeedFlyWeight.Reset"
    public void Reset()
    {
      // Detaches the helper window from every button and every parent; Activate has to run again
      // before the key handlers are used.
      FFocusedSpeedCtrl = null;
      Visible = false;
      Parent = null;
    }

    //  "TSpeedFlyWeight.CreateParams"
    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      Params.ExStyle = Params.ExStyle | 32;
    }

    //  "TSpeedFlyWeight.WndProc"
    protected internal override void WndProc(ref TMessage Message)
    {
      TIntegerObject IntObj;
      TAskForFocusParam AskForFocusParam;
      // While the window is visible, has an owner and is not being destroyed, every message is
      // first passed to the owner, before the cases below.
      if (Visible && FControlOwner != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
      {
        TNotifyMessageParam.Execute(FControlOwner, ref Message);
      }
      switch (Message.Msg)
      {
        case 7: // WM_SETFOCUS
          {
            // The default focus handling runs first; the owner is then asked to give focus to the
            // focused button's field. The control argument is null, unlike the request in
            // TSpeedCtrl.Clicked.
            base.WndProc(ref Message);
            if (Visible && FFocusedSpeedCtrl != null)
            {
              AskForFocusParam = new TAskForFocusParam(null, (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedSpeedCtrl.FieldName, 0));
              FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, AskForFocusParam);
              AskForFocusParam.Free();
            }
          }
          break;
        case 8: // WM_KILLFOCUS
          {
            if (Visible)
            {
              // The owner is told that focus was removed, with WParam (the window that receives
              // the focus) passed as an integer. Default handling runs afterwards.
              IntObj = new TIntegerObject((int)THandleHelper.op_Implicit(Message.WParam));
              FControlOwner.DoCommand(TControlOwnerCommand.cocRemoveFocus, IntObj);
              IntObj.Free();
            }
            base.WndProc(ref Message);
          }
          break;
        default:
          base.WndProc(ref Message);
          break;
      }
    } // TSpeedFlyWeight.WndProc
    /*[DELFOR_IGNORE_BEGIN]*/
// Klassenvariablen und Eventvariablen 
    internal bool FActivating;
    /// <summary>
    /// Taken from the constructor's owner; WndProc checks it for null before forwarding messages.
    /// </summary>
    internal IControlOwner FControlOwner;
    /*[DELFOR_IGNORE_END]*/
  } // TSpeedFlyWeight
} // Flyweigh



namespace VlmType
{
  //  "TScale"

  [StructLayout(LayoutKind.Auto)]
  [TUnitName("VlmType")]
  public struct TScale
  {
    /// <summary>
    /// Two plain integers. Auto layout leaves the field order in memory to the runtime, so the
    /// struct is not meant to be passed to native code as a fixed layout.
    /// </summary>
    public int A;
    public int B;
  } // TScale
} // VlmType
