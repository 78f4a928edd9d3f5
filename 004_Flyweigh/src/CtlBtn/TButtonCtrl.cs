/*
 * Implements a flat push button for a form that is driven by a control owner and a view bridge.
 * DoInitControl must run before anything else: it stores the owner and the bridge, obtains the
 * control's data handle, wires OnClick and OnKeyDown, and pushes the initial enabled and visible
 * state. After that, the owner talks to the button through DoCommand for state updates, redraws,
 * activation and presses. Clicks, Enter and dialog keys all end in ProcessButton, which sends
 * Command plus a kind-dependent offset to the bridge and may close the form. Focus changes and
 * navigation keys are reported to the owner, and painting goes through the shared visual style.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.Resources;

using Borland.Delphi.Units;
using CtlType;
using CtlPanelUnit;
using ControlOwnerUnit;
using EvdeVel;
using BelvaLin;
using ControlOwnerCommandParams;
using SimpleObjects;
using DelfControlUnit;
using DelfControlCommandParams;
using DelfViewBridgeUnit;
using DelfTypesUnit;
using DelfAddressUnit;
using TFlatButtonUnit;

namespace CtlBtn
{
	[TUnitName("CtlBtn")]
	public partial class TButtonCtrl : TFlatButtonUnit.TFlatButton, DelfControlUnit.IDelfControl
	{
		/// <summary>
		/// Custom message numbers that the MessageMethod attributes route to CMDialogKey,
		/// CMDialogChar and CMViperPrint.
		/// </summary>
		private const int CM_DIALOGKEY = 0xB005;
		private const int CM_DIALOGCHAR = 0xB006;
		private const int CM_VIPERPRINT = 0x3006;

		/// <summary>
		/// Windows focus messages that WndProc intercepts to keep the owner's idea of the focused
		/// field in step.
		/// </summary>
		private const int WM_SETFOCUS = 0x0007;
		private const int WM_KILLFOCUS = 0x0008;

		/// <summary>
		/// Windows virtual-key codes tested by ButtonKeyDown and CMDialogKey.
		/// </summary>
		private const ushort VK_BACK = 8;
		private const ushort VK_TAB = 9;
		private const ushort VK_RETURN = 13;
		private const ushort VK_ESCAPE = 27;
		private const ushort VK_PRIOR = 33;
		private const ushort VK_NEXT = 34;
		private const ushort VK_END = 35;
		private const ushort VK_HOME = 36;
		private const ushort VK_LEFT = 37;
		private const ushort VK_UP = 38;
		private const ushort VK_RIGHT = 39;
		private const ushort VK_DOWN = 40;

		/// <summary>
		/// Bit masks tested against TShiftState cast to int. ButtonKeyDown checks each modifier
		/// separately.
		/// </summary>
		private const int ssShiftFlag = 1;
		private const int ssAltFlag = 2;
		private const int ssCtrlFlag = 4;

		/// <summary>
		/// ComponentState bits. SetName tests the loading bit and WndProc tests the destroying bit.
		/// </summary>
		private const int csLoadingFlag = 1;
		private const int csDestroyingFlag = 8;

		/// <summary>
		/// DoInitControl assigns crArrow as the cursor. DT_NOCLIP lets the printed field name run
		/// past the control's rectangle.
		/// </summary>
		private const short crArrow = -2;
		private const uint DT_NOCLIP = 0x100;

		// editable properties

		internal int FValueAddress;
		/// <summary>
		/// Attribute address that DoActivateControl clones a handle for when it selects the field.
		/// It also appears after the slash in the field-info hint.
		/// </summary>
		[Browsable(true), DefaultValue(0)]
		public int ValueAddress
		{
			get { return FValueAddress; }
			set { FValueAddress = value; }
		}

		/// <summary>
		/// DoRedraw compares incoming redraw attribute paths against this address to detect an
		/// enabled-flag change.
		/// </summary>
		internal int FEnabledAddress;
		[Browsable(true), DefaultValue(0)]
		public int EnabledAddress
		{
			get { return FEnabledAddress; }
			set { FEnabledAddress = value; }
		}

		/// <summary>
		/// DoRedraw checks this address before FEnabledAddress, so if both are equal a redraw is
		/// treated as a visibility change.
		/// </summary>
		internal int FVisibleAddress;
		[Browsable(true), DefaultValue(0)]
		public int VisibleAddress
		{
			get { return FVisibleAddress; }
			set { FVisibleAddress = value; }
		}

		/// <summary>
		/// Built in DoInitControl from the control handle's address, with its attribute replaced by
		/// FAssociateAddress, and then passed to the bridge on every button press. It stays null
		/// when the handle has no address.
		/// </summary>
		internal DelfAddressUnit.IDelfAddress FAssociateDelfAddress;

		/// <summary>
		/// In this file it is read only by DoInitControl, so a change made after initialisation
		/// does not reach FAssociateDelfAddress.
		/// </summary>
		internal int FAssociateAddress;
		[Browsable(true), DefaultValue(0)]
		public int AssociateAddress
		{
			get { return FAssociateAddress; }
			set { FAssociateAddress = value; }
		}

		internal TControl FAssociate;
		[Browsable(true)]
		public TControl Associate
		{
			get { return FAssociate; }
			set { FAssociate = value; }
		}

		internal string FAssociateIdent;
		[Browsable(true)]
		public string AssociateIdent
		{
			get { return FAssociateIdent; }
			set { SetAssociateIdent(value); }
		}

		internal void SetAssociateIdent(string Value)
		{
			FAssociateIdent = Value;
		}

		/// <summary>
		/// Selects the offset returned by GetCommandOffset. The constructor starts it at bkWindows,
		/// which means no offset.
		/// </summary>
		internal TButtonKind FKind;
		[Browsable(true), DefaultValue((short)2)]
		public TButtonKind Kind
		{
			get { return FKind; }
			set { FKind = value; }
		}

		/// <summary>
		/// ProcessButton and UpdateState add CommandOffset to this and truncate the sum to ushort.
		/// </summary>
		internal uint FCommand;
		[Browsable(true)]
		public uint Command
		{
			get { return FCommand; }
			set { FCommand = value; }
		}

		internal string FCommandParam;
		[Browsable(true)]
		public string CommandParam
		{
			get { return FCommandParam; }
			set { FCommandParam = value; }
		}

		/// <summary>
		/// Set by DoInitControl. ProcessButton treats a null bridge as "processed", but
		/// GetAttrEnabled, GetAttrVisible and DoActivateControl dereference it without a check.
		/// </summary>
		internal DelfViewBridgeUnit.IDelfViewBridge FDelfViewBridge;

		/// <summary>
		/// When true, CMDialogKey lets Escape click this button.
		/// </summary>
		[Browsable(true)]
		public bool Cancel
		{
			get { return FCancel; }
			set { FCancel = value; }
		}

		/// <summary>
		/// Template handle for the button's field. GetControlHandle clones it for other attribute
		/// addresses, and Destroy drops it.
		/// </summary>
		internal DelfViewBridgeUnit.IControlDataHandle FControlHandle;


		/// <summary>
		/// Sent to the owner as the navigation sequence number, truncated to ushort.
		/// </summary>
		internal uint FEnterOrder;
		[Browsable(true)]
		public uint EnterOrder
		{
			get { return FEnterOrder; }
			set { FEnterOrder = value; }
		}

		/// <summary>
		/// UpdateState, Navigate, DoActivateControl, the focus requests and the print layout all
		/// derive the numeric field via GetFieldNoFromFieldName(FieldName, 0).
		/// </summary>
		internal string FFieldName;
		[Browsable(true)]
		public string FieldName
		{
			get { return FFieldName; }
			[param: System.Runtime.InteropServices.In]
			set { SetFieldName(value); }
		}

		internal string FLongIdent;
		[Browsable(true)]
		public string LongIdent
		{
			get { return FLongIdent; }
			set { FLongIdent = value; }
		}

		/// <summary>
		/// Holds the normal hint while SetCtrlFOn shows the field-info hint, so the hint can be
		/// restored afterwards.
		/// </summary>
		internal string FSaveHint;

		internal string FTemplate;
		[Browsable(true)]
		public string Template
		{
			get { return FTemplate; }
			set { FTemplate = value; }
		}

		/// <summary>
		/// Assigning through the property also restyles Font. Assign writes the field directly and
		/// copies Font separately.
		/// </summary>
		internal CtlType.TTextStyle FTextStyle;
		[Browsable(true), DefaultValue((short)6)]
		public CtlType.TTextStyle TextStyle
		{
			get { return FTextStyle; }
			set { SetTextStyle(value); }
		}

		/// <summary>
		/// Receives focus, navigation and close-form commands. UpdateState does nothing at all
		/// while it is null.
		/// </summary>
		internal ControlOwnerUnit.IControlOwner FControlOwner;


		/// <summary>
		/// This and the other redeclared inherited properties only change designer attributes such
		/// as Browsable and DefaultValue. Their accessors forward to the base.
		/// </summary>
		[DefaultValue((short)0), Browsable(true)]
		public new bool ParentFont
		{
			get { return base.ParentFont; }
			set { base.ParentFont = value; }
		}

		[DefaultValue((short)0), Browsable(true)]
		public new bool ParentShowHint
		{
			get { return base.ParentShowHint; }
			set { base.ParentShowHint = value; }
		}

		[Browsable(true), DefaultValue((short)(-1))]
		public new bool ParentBiDiMode
		{
			get { return base.ParentBiDiMode; }
			set { base.ParentBiDiMode = value; }
		}

		internal string GetSruIdent()
		{
			return "";
		}
		[Browsable(false)]
		public string SruIdent
		{
			get
			{
				return GetSruIdent();
			}
		}

		/// <summary>
		/// Offset added to Command before it reaches the bridge or the owner. For example,
		/// bkStandard with Command 5 yields 28677, while bkWindows or an unlisted kind leaves
		/// Command unchanged.
		/// </summary>
		internal uint GetCommandOffset()
		{
			uint GetCommandOffsetRet;
			switch (FKind)
			{
				case TButtonKind.bkApplication:
					GetCommandOffsetRet = 28685;
					break;
				case TButtonKind.bkStandard:
					GetCommandOffsetRet = 28672;
					break;
				case TButtonKind.bkWindows:
					GetCommandOffsetRet = 0;
					break;
				default:
					GetCommandOffsetRet = 0;
					break;
			}
			return GetCommandOffsetRet;
		}
		[Browsable(false)]
		public uint CommandOffset
		{
			get
			{
				return GetCommandOffset();
			}
		}

		/// <summary>
		/// CMDialogChar matches accelerators against this text and Paint draws it.
		/// </summary>
		public new string Caption
		{
			[return: Borland.Vcl.TCaption]
			get { return base.Caption; }
			[param: System.Runtime.InteropServices.In, Borland.Vcl.TCaption]
			set { base.Caption = value; }
		}

		public new bool stored_Caption()
		{
			return base.stored_Caption();
		}

		internal bool FCancel;
		/// <summary>
		/// Re-entrancy guard for ProcessButton, cleared in a finally block.
		/// </summary>
		internal bool FProcessingButton;


		[Browsable(true), DefaultValue(0)]
		public new TModalResult ModalResult
		{
			get { return base.ModalResult; }
			set { base.ModalResult = value; }
		}

		[Browsable(true)]
		public new TBasicAction Action
		{
			get { return base.Action; }
			set { base.Action = value; }
		}

		public new TAnchors Anchors
		{
			get { return base.Anchors; }
			set { base.Anchors = value; }
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		public new TBiDiMode BiDiMode
		{
			get { return base.BiDiMode; }
			set { base.BiDiMode = value; }
		}

		public new bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}

		[Browsable(true)]
		public new TSizeConstraints Constraints
		{
			get { return base.Constraints; }
			[param: System.Runtime.InteropServices.In]
			set { base.Constraints = value; }
		}

		[DefaultValue((short)0), Browsable(true)]
		public new bool Default
		{
			get { return base.Default; }
			[param: System.Runtime.InteropServices.In]
			set { base.Default = value; }
		}

		[Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			get { return base.PopupMenu; }
			set { base.PopupMenu = value; }
		}


		/// <summary>
		/// Colours come from the style manager's colour map at construction time, so this instance
		/// does not pick up later changes to that map. The font is formatted for tsNormal straight
		/// away.
		/// </summary>
		public TButtonCtrl(Component AnOwner)
			: base(AnOwner)
		{
			FKind = TButtonKind.bkWindows;
			TabStop = true;
			FTextStyle = CtlType.TTextStyle.tsNormal;
			CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
			Height = 22;
			ParentShowHint = false;
			ShowHint = true;

			Tag = 4;
			FSaveHint = "";
			FValueAddress = 0;
			FEnabledAddress = 0;
			FVisibleAddress = 0;
			Color = TVifStyleManager.GetInstance().ColorMap.Button;
			ColorFocused = TVifStyleManager.GetInstance().ColorMap.ButtonFocused;
			ColorDown = TVifStyleManager.GetInstance().ColorMap.ButtonDown;
			ColorBorder = TVifStyleManager.GetInstance().ColorMap.ButtonFrame;
			ColorHighLight = TVifStyleManager.GetInstance().ColorMap.ButtonHighlightedFrame;
			ColorShadow = TVifStyleManager.GetInstance().ColorMap.ButtonHighlightedFrame;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated calls harmless. The handle reference is dropped before
		/// the base teardown runs.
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
		/// Copies from another TButtonCtrl member by member. The value, enabled, visible and
		/// associate addresses are not among the copied members. Any other source goes to the base
		/// Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if ((Source as TButtonCtrl) != null)
			{
				CtlType.Units.CtlType.AssignWinControl(this, Source as TWinControl);
				TButtonCtrl Panel = Source as TButtonCtrl;
				FAssociateIdent = Panel.AssociateIdent;
				FCommand = Panel.Command;
				FCommandParam = Panel.CommandParam;
				FCancel = Panel.Cancel;
				FFieldName = Panel.FieldName;
				FTextStyle = Panel.TextStyle;
				FEnterOrder = Panel.EnterOrder;
				FKind = Panel.Kind;
				Caption = Panel.Caption;
				ModalResult = Panel.ModalResult;
				FLongIdent = Panel.LongIdent;
				FTemplate = Panel.Template;
				Text = Panel.Text;
				Visible = Panel.Visible;
				Default = Panel.Default;
				Enabled = Panel.Enabled;
				Font = Panel.Font;
				TabStop = Panel.TabStop;
			}
			else
			{
				base.Assign(Source);
			}
		}

		/// <summary>
		/// Runs only when neither Alt nor Ctrl is held. With Shift, only Tab and the arrow keys map
		/// to a direction. Without Shift, Enter presses the button instead of navigating. A key
		/// that maps to no direction, such as Shift+Home, leaves ngNone and nothing is posted.
		/// </summary>
		internal void ButtonKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			CtlType.TNavigateDirection NavigateDirection = CtlType.TNavigateDirection.ngNone;
			if (((int)Shift & ssAltFlag) == 0 && ((int)Shift & ssCtrlFlag) == 0)
			{
				if (((int)Shift & ssShiftFlag) != 0)
				{
					switch (Key)
					{
						case VK_TAB:
							NavigateDirection = CtlType.TNavigateDirection.ngPreviousTab;
							break;
						case VK_LEFT:
              NavigateDirection = CtlType.TNavigateDirection.ngShiftLeft;
							break;
						case VK_UP:
              NavigateDirection = CtlType.TNavigateDirection.ngShiftUp;
							break;
						case VK_RIGHT:
              NavigateDirection = CtlType.TNavigateDirection.ngShiftRight;
							break;
						case VK_DOWN:
              NavigateDirection = CtlType.TNavigateDirection.ngShiftDown;
							break;
					}
				}
				else
				{
					switch (Key)
					{
						case VK_RETURN:
							ProcessButton();
							break;
						case VK_BACK:
							NavigateDirection = CtlType.TNavigateDirection.ngPrevious;
							break;
						case VK_TAB:
							NavigateDirection = CtlType.TNavigateDirection.ngNextTab;
							break;
						case VK_LEFT:
							NavigateDirection = CtlType.TNavigateDirection.ngLeft;
							break;
						case VK_UP:
							NavigateDirection = CtlType.TNavigateDirection.ngUp;
							break;
						case VK_RIGHT:
							NavigateDirection = CtlType.TNavigateDirection.ngRight;
							break;
						case VK_DOWN:
							NavigateDirection = CtlType.TNavigateDirection.ngDown;
							break;
						case VK_PRIOR:
							NavigateDirection = CtlType.TNavigateDirection.ngPageUp;
							break;
						case VK_NEXT:
							NavigateDirection = CtlType.TNavigateDirection.ngPageDown;
							break;
						case VK_HOME:
							NavigateDirection = CtlType.TNavigateDirection.ngHome;
							break;
						case VK_END:
							NavigateDirection = CtlType.TNavigateDirection.ngEnd;
							break;
					}
				}
				if (NavigateDirection != CtlType.TNavigateDirection.ngNone)
					Navigate(NavigateDirection);
			}
		}


		/// <summary>
		/// Marks this button as the one Enter should click. CreateWnd and FocusChanged set it.
		/// </summary>
		internal bool FActive;
		/// <summary>
		/// Enter while active, or Escape when Cancel is set, clicks the button only if no modifier
		/// is down and the control can take focus. Setting Result to 1 and returning skips the base
		/// handler. Every other case falls through to the base.
		/// </summary>
		[MessageMethod(CM_DIALOGKEY)]
		public virtual void CMDialogKey(ref TWMKey Message)
		{
			if ((Message.CharCode == VK_RETURN && FActive) ||
				 (Message.CharCode == VK_ESCAPE && FCancel))
			{
				if (Borland.Vcl.Units.Forms.KeyDataToShiftState(Message.KeyData) == 0 && CanFocus())
				{
					Click();
					Message.Result = new IntPtr(1);
					return;
				}
			}
			base.CMDialogKey(ref Message);
		}


		/// <summary>
		/// On an accelerator match the button is clicked and the message is marked handled.
		/// Unmatched characters are not passed to the base handler.
		/// </summary>
		[MessageMethod(CM_DIALOGCHAR)]
		public virtual void CMDialogChar(ref TWMKey Message)
		{
			if (CtlType.Units.CtlType.IsAnsiAccel(Message.CharCode, Caption) && CanFocus())
			{
				Click();
				Message.Result = new IntPtr(1);
			}
		}

		/// <summary>
		/// The low byte of LParam carries the print state and WParam is the device context. In
		/// layout mode the normal painting is reused, with SaveDC and RestoreDC keeping the
		/// context's state intact even if painting throws.
		/// </summary>
		[MessageMethod(CM_VIPERPRINT)]
		public virtual void CMViperPrint(ref TMessage Message)
		{
			CtlType.TPrintState PrintState = (CtlType.TPrintState)(byte)Message.LParam.ToInt32();
			if (PrintState == CtlType.TPrintState.psLayout)
			{
				int SavedDC = Borland.Vcl.Units.Windows.SaveDC(Message.WParam);
				try
				{
					PaintWindow(Message.WParam);
				}
				finally
				{
					Borland.Vcl.Units.Windows.RestoreDC(Message.WParam, SavedDC);
				}
			}
			else
			{
				// Any state other than layout draws a dash-dot frame with the field name inside it
				// instead of the button face. The canvas only borrows the caller's context and is
				// freed in the finally block.
				TCanvas PrintCanvas = new TCanvas();
				try
				{
					PrintCanvas.Handle = Message.WParam;
					TRect PrintRect = ClientRect;
					PrintCanvas.Pen.Style = TPenStyle.psDashDot;
					PrintCanvas.Pen.Color = TVifStyleManager.GetInstance().ColorMap.EnabledText;
					PrintCanvas.Brush.Style = TBrushStyle.bsClear;
					PrintCanvas.Rectangle(PrintRect.Left, PrintRect.Top, PrintRect.Right, PrintRect.Bottom);
					PrintCanvas.Font = Font;
					PrintCanvas.Font.Color = TVifStyleManager.GetInstance().ColorMap.EnabledText;
					// A null field name is drawn with length 0, so no text appears.
					Borland.Vcl.Units.Windows.DrawText(PrintCanvas.Handle, FFieldName,
						FFieldName == null ? 0 : FFieldName.Length, ref PrintRect, DT_NOCLIP);
				}
				finally
				{
					PrintCanvas.Free();
				}
			}
		}

		/// <summary>
		/// An unfocused button first asks the owner for focus and only then processes the press.
		/// This path dereferences FControlOwner, so it requires DoInitControl to have run.
		/// </summary>
		internal void Clicked(object Sender)
		{
			if (!FIsFocused)
			{
				TAskForFocusParam AskForFocusParam = new TAskForFocusParam(this,
					(uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FieldName, 0));
				FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, AskForFocusParam);
				AskForFocusParam.Free();
			}
			ProcessButton();
		}


		/// <summary>
		/// Returns a copy of the button's handle pointed at another attribute address. This needs
		/// FControlHandle from DoInitControl.
		/// </summary>
		internal DelfViewBridgeUnit.IControlDataHandle GetControlHandle(int Address)
		{
			return FControlHandle.Clone(Address);
		}

		/// <summary>
		/// Sends the command to the bridge once per press, with re-entrant calls ignored. For a
		/// button with a ModalResult and an owner: a processed press asks the owner to close the
		/// form with the command number (for example, bkApplication with Command 3 sends 28688). A
		/// rejected press resets the parent form's ModalResult to mrNone so the form stays open.
		/// </summary>
		internal void ProcessButton()
		{
			if (!FProcessingButton)
			{
				FProcessingButton = true;
				try
				{
					bool Processed = false;
					if (FDelfViewBridge == null)
						Processed = true;
					else
						Processed = FDelfViewBridge.ProcessButton((ushort)(Command + CommandOffset), CommandParam, FAssociateDelfAddress);
					if (ModalResult != TModalResult.mrNone && FControlOwner != null)
					{
						if (Processed)
						{
							TIntegerObject Data = new TIntegerObject((int)(Command + CommandOffset));
							FControlOwner.DoCommand(TControlOwnerCommand.cocCloseForm, Data);
							Data.Free();
						}
						else if (Parent != null)
						{
							Borland.Vcl.Units.Forms.GetParentForm(this, true).ModalResult = TModalResult.mrNone;
						}
					}
				}
				finally
				{
					FProcessingButton = false;
				}
			}
		}

		/// <summary>
		/// When switched on, the hint shows the field name and value address, for example
		/// "Amount/12". The previous hint is kept in FSaveHint.
		/// </summary>
		internal void SetCtrlFOn(bool CtrlFOn)
		{
			if (CtrlFOn)
			{
				FSaveHint = Hint;
				Hint = FFieldName + "/" + Borland.Vcl.Units.SysUtils.IntToStr(ValueAddress);
			}
			else
				Hint = FSaveHint;
		}

		internal void SetFieldName([System.Runtime.InteropServices.In] string Value)
		{
			if (FFieldName != Value)
			{
				FFieldName = Value;
			}
		}

		/// <summary>
		/// The font is reformatted on every assignment, even if the style is unchanged.
		/// </summary>
		internal void SetTextStyle(CtlType.TTextStyle Value)
		{
			FTextStyle = Value;
			CtlType.Units.CtlType.SetStyleFormat(Font, FTextStyle);
		}

		/// <summary>
		/// Reports bounds, field number, tab and default flags, the command and the panel parent to
		/// the owner. The control counts as locked when it is disabled or hidden. A focused button
		/// that is about to be disabled first navigates right, so that focus does not stay on a
		/// disabled control. Enabled and Visible change only after the owner has been told.
		/// </summary>
		internal void UpdateState(bool AEnabled, bool AVisible)
		{
			if (FControlOwner != null)
			{
				TSetNavigateInfoParam SetNavigateInfoParam = new TSetNavigateInfoParam();
				SetNavigateInfoParam.Bounds = BoundsRect;
				SetNavigateInfoParam.FieldNo = (ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0);
				SetNavigateInfoParam.TabStop = TabStop;
				SetNavigateInfoParam.SequenceNo = (ushort)EnterOrder;
				SetNavigateInfoParam.Locked = !(AEnabled && AVisible);
				SetNavigateInfoParam.DefaultBtn = Default;
				SetNavigateInfoParam.ButtonCommand = (ushort)(GetCommandOffset() + Command);
				SetNavigateInfoParam.Ctrl = this;
				// Navigation info carries the enclosing panel's field number, or 0 when no panel
				// parent is found.
				TControl PanelParent = TPanelCtrl.GetPanelParent(this);
				if (PanelParent != null)
				{
					SetNavigateInfoParam.PanelParent = CtlType.Units.CtlType.GetFieldNoFromFieldName(
						(PanelParent as TPanelCtrl).FieldName, 0);
				}
				else
				{
					SetNavigateInfoParam.PanelParent = 0;
				}
				FControlOwner.DoCommand(TControlOwnerCommand.cocSetNavigateInfo, SetNavigateInfoParam);
				SetNavigateInfoParam.Free();
				// Enabled still holds the old value at this point. The test must come before the
				// assignment below.
				if (Enabled && !AEnabled && this.Focused())
				{
					Navigate(CtlType.TNavigateDirection.ngRight);
				}
				Enabled = AEnabled;
				Visible = AVisible;
			}
		}


		public new bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}


		public new TFont Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		public new bool stored_Font()
		{
			return base.stored_Font();
		}

		public new bool ShowHint
		{
			get { return base.ShowHint; }
			set { base.ShowHint = value; }
		}

		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		/// <summary>
		/// Values are converted with Convert.ToInt32 before storing, so a non-numeric string
		/// throws.
		/// </summary>
		[Borland.Vcl.Variant, Browsable(true)]
		public new object Tag
		{
			[return: Borland.Vcl.Variant]
			get { return base.Tag; }
			[param: Borland.Vcl.Variant]
			set { base.Tag = global::System.Convert.ToInt32(value); }
		}


		[DefaultValue((short)(-12)), Browsable(true)]
		public new TCursor DragCursor
		{
			get { return base.DragCursor; }
			set { base.DragCursor = value; }
		}

		[DefaultValue(TDragKind.dkDrag), Browsable(true)]
		public TDragKind DragKind
		{
			get { return base.DragKind; }
			set { base.DragKind = value; }
		}

		[DefaultValue(TDragMode.dmManual), Browsable(true)]
		public TDragMode DragMode
		{
			get { return base.DragMode; }
			set { base.DragMode = value; }
		}


		[DefaultValue((short)(-1)), Browsable(true)]
		public new TTabOrder TabOrder
		{
			get { return base.TabOrder; }
			set { base.TabOrder = value; }
		}

		[DefaultValue((short)(-1)), Browsable(true)]
		public new bool TabStop
		{
			get { return base.TabStop; }
			set { base.TabStop = value; }
		}


		public new bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}

		public string GetIdent()
		{
			return FFieldName;
		}

		/// <summary>
		/// This control reports no properties of this kind, so the list is only cleared.
		/// </summary>
		public void GetDelfProperties(TStringList DelfPropList)
		{
			DelfPropList.Clear();
		}

		/// <summary>
		/// Both static lists are cleared first, so callers can reuse one TStringList.
		/// </summary>
		public static void GetTemplateProperties(TStringList Properties)
		{
			Properties.Clear();
			Properties.Add("Enabled");
			Properties.Add("ReadOnly");
		}

		public static void GetProperties(TStringList PropList)
		{
			PropList.Clear();
			PropList.Add("AssociateIdent");
			PropList.Add("Caption");
			PropList.Add("Command");
			PropList.Add("CommandParam");
			PropList.Add("Comment");
			PropList.Add("Enabled");
			PropList.Add("Formula");
			PropList.Add("Height");
			PropList.Add("Left");
			PropList.Add("LongIdent");
			PropList.Add("Params");
			PropList.Add("Template");
			PropList.Add("Visible");
			PropList.Add("Width");
			PropList.Add("Top");
		}

		/// <summary>
		/// Dispatches owner commands. Only dccRedraw (when an address matched) and dccIsEnabled can
		/// return true. Params are cast with as, so a Param of the wrong type arrives as null in
		/// the handler.
		/// </summary>
		internal bool DoCommand(DelfControlUnit.TDelfControlCommand aCommand, object Param)
		{
			bool DoCommandRet = false;
			switch (aCommand)
			{
				case DelfControlUnit.TDelfControlCommand.dccFeSetFieldVisible:
				case DelfControlUnit.TDelfControlCommand.dccFeSetFieldEnabled:
				case DelfControlUnit.TDelfControlCommand.dccUpdateNavigateInfo:
					UpdateState(AttrEnabled, AttrVisible);
					break;

				case DelfControlUnit.TDelfControlCommand.dccShowFieldInfo:
					SetCtrlFOn((Param as TBooleanObject).Value);
					break;

				case DelfControlUnit.TDelfControlCommand.dccRedraw:
					DoCommandRet = DoRedraw(Param as DelfControlCommandParams.TRedrawParam);
					break;

				case DelfControlUnit.TDelfControlCommand.dccActivateControl:
					DoActivateControl(Param as TActivateControlParam);
					break;

				case DelfControlUnit.TDelfControlCommand.dccDeactivateControl:
					FIsFocused = false;
					break;

				case DelfControlUnit.TDelfControlCommand.dccInitControl:
					DoInitControl(Param as DelfControlCommandParams.TInitControlParam);
					break;

				case DelfControlUnit.TDelfControlCommand.dccButtonPressed:
					ProcessButton();
					break;

				case DelfControlUnit.TDelfControlCommand.dccIsEnabled:
					DoCommandRet = Enabled;
					break;
			}
			return DoCommandRet;
		}

		/// <summary>
		/// The interface members below only forward to the internal implementations.
		/// </summary>
		bool DelfControlUnit.IDelfControl.DoCommand(DelfControlUnit.TDelfControlCommand aCommand, object Param)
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
		/// Reads the first entry of BinDataList, and any nonzero VBoolean counts as true. The
		/// visible address is compared first. The other flag keeps the control's current state.
		/// Returns false when the redraw targets neither address.
		/// </summary>
		internal bool DoRedraw(TRedrawParam Param)
		{
			bool DoRedrawRet = false;
			TDelfValueRec DelfValueRec;
			if (Param.BinMsgArgObj.BinPath.Attribute == FVisibleAddress)
			{
				DelfValueRec = Param.BinMsgArgObj.BinDataList[0].Value;
				UpdateState(Enabled, (DelfValueRec.VBoolean != 0));
				DoRedrawRet = true;
			}
			else if (Param.BinMsgArgObj.BinPath.Attribute == FEnabledAddress)
			{
				DelfValueRec = Param.BinMsgArgObj.BinDataList[0].Value;
				UpdateState((DelfValueRec.VBoolean != 0), Visible);
				DoRedrawRet = true;
			}
			return DoRedrawRet;
		}

		/// <summary>
		/// Set once the owner has activated this control and cleared on dccDeactivateControl. While
		/// set, clicks and WM_SETFOCUS do not ask the owner for focus again.
		/// </summary>
		internal bool FIsFocused;

		/// <summary>
		/// True only during DoActivateControl, so that the WM_SETFOCUS raised by its own SetFocus
		/// call does not send a second focus request.
		/// </summary>
		internal bool FActivating;
		/// <summary>
		/// Focuses the window, tells the bridge which field is selected, and then reports this
		/// control back to the owner through Param.
		/// </summary>
		internal void DoActivateControl(TActivateControlParam Param)
		{
			FActivating = true;
			try
			{
				this.SetFocus();
				FDelfViewBridge.SelectField(GetControlHandle(FValueAddress), (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
				FIsFocused = true;
				Param.ControlToFocus = this;
			}
			finally
			{
				FActivating = false;
			}
		}

		/// <summary>
		/// The owner and the bridge must be stored before UpdateState, because AttrEnabled and
		/// AttrVisible read through the bridge. The associate address is built only when the handle
		/// exposes an address.
		/// </summary>
		internal void DoInitControl(TInitControlParam Param)
		{
			FControlOwner = Param.ControlOwner;
			FDelfViewBridge = Param.DelfViewBridge;
			FControlHandle = FDelfViewBridge.GetControlHandle((ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
			if (FControlHandle.Address() != null)
			{
				FAssociateDelfAddress = DelfAddressUnit.TDelfAddressFactory.New(FControlHandle.Address());
				FAssociateDelfAddress.BinPath.Attribute = FAssociateAddress;
			}
			UpdateState(AttrEnabled, AttrVisible);
			OnClick = Clicked;
			OnKeyDown = ButtonKeyDown;
			Cursor = (TCursor)crArrow;
			// When Enter is used for navigation, the button gives up its default role. Otherwise
			// its accelerator markers are stripped, so a caption such as "&OK" becomes "OK".
			if (Default)
			{
				if (Param.UseEnter)
					Default = false;
				else
				{
					Caption = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(Caption, "&", "");
				}
			}
		}

		protected internal bool GetAttrEnabled()
		{
			bool GetAttrEnabledRet;
			// An explicit address always reads the flag through the bridge. With address 0, the
			// bridge is still asked unless it uses the DC engine, in which case the control's own
			// Enabled state is kept. Bit 0x02 is the enabled flag. This needs FDelfViewBridge,
			// so it must not run before DoInitControl.
			if (FEnabledAddress > 0 || !FDelfViewBridge.UsesDcEngine())
				GetAttrEnabledRet = FDelfViewBridge.FlagOn(GetControlHandle(FEnabledAddress), 0x02);
			else
				GetAttrEnabledRet = Enabled;
			return GetAttrEnabledRet;
		}
		[Browsable(false)]
		public bool AttrEnabled
		{
			get
			{
				return GetAttrEnabled();
			}
		}


		/// <summary>
		/// Same rule as GetAttrEnabled, but using the visible address and flag bit 0x04.
		/// </summary>
		protected internal bool GetAttrVisible()
		{
			bool GetAttrVisibleRet;
			if (FVisibleAddress > 0 || !FDelfViewBridge.UsesDcEngine())
				GetAttrVisibleRet = FDelfViewBridge.FlagOn(GetControlHandle(FVisibleAddress), 0x04);
			else
				GetAttrVisibleRet = Visible;
			return GetAttrVisibleRet;
		}
		[Browsable(false)]
		public bool AttrVisible
		{
			get
			{
				return GetAttrVisible();
			}
		}

		/// <summary>
		/// The navigation request is posted to the owner's command queue rather than executed
		/// inside the key handler.
		/// </summary>
		protected internal void Navigate(CtlType.TNavigateDirection NavigateDirection)
		{
			TNavigateParam NavigateParam = new TNavigateParam((ushort)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0), NavigateDirection);
			ControlOwnerUnit.TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocNavigate, NavigateParam);
		}

		/// <summary>
		/// While the control is visible and not being destroyed, every message is first offered to
		/// the owner's notification hook.
		/// </summary>
		protected internal override void WndProc(ref TMessage Message)
		{
			if (Visible && ((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csDestroyingFlag) == 0)
			{
				TNotifyMessageParam.Execute(FControlOwner, ref Message);
			}
			switch (Message.Msg)
			{
				// The base handler runs first, so the window already has focus when the owner is
				// asked to record it.
				case WM_SETFOCUS:
					base.WndProc(ref Message);
					if (!FIsFocused && !FActivating)
					{
						TAskForFocusParam AskForFocusParam = new TAskForFocusParam(this,
							(uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFieldName, 0));
						FControlOwner.DoCommand(TControlOwnerCommand.cocAskForFocus, AskForFocusParam);
						AskForFocusParam.Free();
					}
					break;

				// The owner is told which window is receiving focus (WParam) before the base
				// handler runs. A hidden button skips the notification.
				case WM_KILLFOCUS:
					{
						if (Visible)
						{
							TIntegerObject Data2 = new TIntegerObject((int)Message.WParam);
							FControlOwner.DoCommand(TControlOwnerCommand.cocRemoveFocus, Data2);
							Data2.Free();
						}
						base.WndProc(ref Message);
						break;
					}

				default:
					base.WndProc(ref Message);
					break;
			}
		}

		/// <summary>
		/// During loading, an existing name is kept and a new one is accepted only while Name is
		/// still empty.
		/// </summary>
		protected internal override void SetName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName] string Value)
		{
			if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csLoadingFlag) == 0 || string.IsNullOrEmpty(Name))
				base.SetName(Value);
		}

		/// <summary>
		/// The face is drawn into an off-screen bitmap and then copied in one step. States take
		/// priority in this order: disabled, then pressed, then hot, then default. Focused is added
		/// on top of whichever was chosen.
		/// </summary>
		protected internal override void Paint()
		{
			TBitmap ImageBmp = new TBitmap();
			try
			{
				ImageBmp.Height = ClientRect.Bottom;
				ImageBmp.Width = ClientRect.Right;
				ImageBmp.Canvas.Font = Font;

				TVifButtonStates State_ = 0;
				if (Enabled == false)
					State_ = BelvaLin.TVifButtonStates.vbsDisabled;
				else
					if (FState == TButtonState.bsDown)
						State_ = BelvaLin.TVifButtonStates.vbsDown;
					else
						if (MouseOver)
							State_ = BelvaLin.TVifButtonStates.vbsHot;
						else
							if (Default)
								State_ = BelvaLin.TVifButtonStates.vbsDefaulted;

				if (Focused())
					State_ |= BelvaLin.TVifButtonStates.vbsFocused;

				TVifBaseVisualStyle Style_ = TVifStyleManager.GetInstance().VisualStyle;
				Style_.PaintButtonCtrl(ImageBmp.Canvas, ClientRect, State_, Caption);

				Canvas.CopyRect(ClientRect, ImageBmp.Canvas, ClientRect);
			}
			finally
			{
				ImageBmp.Free();
			}
		}

		/// <summary>
		/// A freshly created window starts out active only if the button is the default one.
		/// </summary>
		protected internal override void CreateWnd()
		{
			base.CreateWnd();
			FActive = Default;
		}

		/// <summary>
		/// When focus moves to another TButtonCtrl, only that button is active. When it moves to
		/// any other control, each button falls back to its Default setting. The repaint shows the
		/// change.
		/// </summary>
		protected internal override void FocusChanged(TWinControl NewFocusControl)
		{
			if ((NewFocusControl as TButtonCtrl) != null)
			{
				FActive = object.Equals(NewFocusControl, this);
			}
			else
			{
				FActive = Default;
			}
			base.FocusChanged(NewFocusControl);
			Invalidate();
		}
	}
}
