/*
 * Implements one shared window that stands in for whichever toggle control has focus. Activate
 * binds it to a TToggleCtrl, copies its checked state, position and hint, works out which letter
 * keys check or uncheck it, then shows and focuses itself. Clicks and key presses flip the bound
 * control's checked state, and navigation keys become Navigate calls on it. WndProc forwards
 * messages to the control owner and turns focus changes and right clicks into owner commands or
 * bridge calls.
 */
using Borland.Delphi;
namespace Flyweigh
{
	public class TToggleFlyWeight : Borland.Vcl.TWinControl
	{
		/// <summary>
		/// Guards Activate against re-entry while it is still running.
		/// </summary>
		internal bool FActivating;
		internal string FToggleChars;
		internal string FTrueChars;
		internal string FFalseChars;
		internal ControlOwnerUnit.IControlOwner FControlOwner;
		internal CtlToggl.TToggleCtrl FFocusedToggleCtrl = null;
		internal Borland.Vcl.TRect FFocusedRect;
		internal uint FNo;
		internal bool FChecked;
		internal uint FFocusMsgID;
		internal uint FCheckMsgID;

		[Borland.Delphi.MessageMethodAttribute(0x87)]
		public virtual void WMGetDlgCode(ref Borland.Vcl.TWMNoParams Message)
		{
			// Answers WM_GETDLGCODE with DLGC_WANTARROWS | DLGC_WANTTAB | DLGC_WANTCHARS, so the
			// dialog manager passes arrow keys, Tab and characters here instead of using them itself.
			Message.Result = new System.IntPtr(0x83);
		}

		/// <summary>
		/// Space, X and x always toggle; the TrueText letter only checks an unchecked control, the
		/// FalseText letter only unchecks a checked one. With TrueText "Yes", FTrueChars is "Yy",
		/// so y checks an unchecked control and does nothing on a checked one.
		/// </summary>
		internal void ToggleKeyPress(object Sender, ref char Key)
		{
			if (Borland.Delphi.Units.System.Pos(Key.ToString(), FToggleChars) > 0)
			{
				Clicked(null);
			}
			else
			{
				if (Borland.Delphi.Units.System.Pos(Key.ToString(), FTrueChars) > 0 && !FFocusedToggleCtrl.get_Checked())
				{
					Clicked(null);
				}
				else
				{
					if (Borland.Delphi.Units.System.Pos(Key.ToString(), FFalseChars) > 0 && FFocusedToggleCtrl.get_Checked())
					{
						Clicked(null);
					}
				}
			}
		}

		internal void ToggleKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			CtlType.TNavigateDirection NavDir;
			NavDir = CtlType.TNavigateDirection.ngNone;
			// With Alt or Ctrl held nothing is mapped. The codes are Windows virtual keys: 0x9
			// Tab, 0xD Enter, 0x8 Backspace, 0x25 to 0x28 arrows, 0x21/0x22 Page Up/Down, 0x24
			// Home, 0x23 End; with Shift only Tab and arrows map.
			if ((Shift & Borland.Vcl.TShiftState.ssAlt) == 0 && (Shift & Borland.Vcl.TShiftState.ssCtrl) == 0)
			{
				if ((Shift & Borland.Vcl.TShiftState.ssShift) != 0)
				{
					switch (Key)
					{
						case 0x9:
							NavDir = CtlType.TNavigateDirection.ngPreviousTab;
							break;
						case 0x25:
							NavDir = CtlType.TNavigateDirection.ngShiftLeft;
							break;
						case 0x26:
							NavDir = CtlType.TNavigateDirection.ngShiftUp;
							break;
						case 0x27:
							NavDir = CtlType.TNavigateDirection.ngShiftRight;
							break;
						case 0x28:
							NavDir = CtlType.TNavigateDirection.ngShiftDown;
							break;
					}
				}
				else
				{
					switch (Key)
					{
						case 0xd:
							NavDir = CtlType.TNavigateDirection.ngNext;
							break;
						case 0x8:
							NavDir = CtlType.TNavigateDirection.ngPrevious;
							break;
						case 0x9:
							NavDir = CtlType.TNavigateDirection.ngNextTab;
							break;
						case 0x25:
							NavDir = CtlType.TNavigateDirection.ngLeft;
							break;
						case 0x26:
							NavDir = CtlType.TNavigateDirection.ngUp;
							break;
						case 0x27:
							NavDir = CtlType.TNavigateDirection.ngRight;
							break;
						case 0x28:
							NavDir = CtlType.TNavigateDirection.ngDown;
							break;
						case 0x21:
							NavDir = CtlType.TNavigateDirection.ngPageUp;
							break;
						case 0x22:
							NavDir = CtlType.TNavigateDirection.ngPageDown;
							break;
						case 0x24:
							NavDir = CtlType.TNavigateDirection.ngHome;
							break;
						case 0x23:
							NavDir = CtlType.TNavigateDirection.ngEnd;
							break;
					}
				}
				if (NavDir != CtlType.TNavigateDirection.ngNone)
				{
					FFocusedToggleCtrl.Navigate(NavDir);
					// Clearing Key marks it handled so default processing does not act on it
					// again.
					Key = 0;
				}
			}
		}

		/// <summary>
		/// Sender is null for keyboard toggles and set for mouse clicks; the keyboard path updates
		/// FChecked directly, so no check message is sent, while a click goes through the Checked
		/// setter, which sends FCheckMsgID if the value differs.
		/// </summary>
		public void Clicked(object Sender)
		{
			bool newChecked;
			if (FFocusedToggleCtrl != null && !FFocusedToggleCtrl.ReadOnly)
			{
				newChecked = !FFocusedToggleCtrl.get_Checked();
				if (Sender == null)
					FChecked = newChecked;
				FFocusedToggleCtrl.set_Checked(newChecked);
				FFocusedToggleCtrl.ProcessField();
				if (Sender != null)
					Checked = FFocusedToggleCtrl.get_Checked();
				// For a control with InsideEndless set, the flyweight ends at the control's
				// top-left corner with zero width and height.
				if (FFocusedToggleCtrl != null && FFocusedToggleCtrl.InsideEndless)
				{
					BoundsRect = FFocusedToggleCtrl.BoundsRect;
					SetBounds(FFocusedToggleCtrl.Left, FFocusedToggleCtrl.Top, 0, 0);
				}
			}
		}

		public void Activate(CtlToggl.TToggleCtrl FocusedToggleCtrl)
		{
			// Any call made while one is in progress is ignored; finally clears the flag even when
			// a step throws.
			if (!FActivating)
			{
				FActivating = true;
				try
				{
					Deactivate();
					FFocusedToggleCtrl = FocusedToggleCtrl;
					FNo = (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FocusedToggleCtrl.FieldName, 0);
					FChecked = FFocusedToggleCtrl.get_Checked();
					Borland.Vcl.Units.Windows.SendMessage(Handle, FFocusMsgID, System.IntPtr.Zero, System.IntPtr.Zero);
					FFocusedRect = FFocusedToggleCtrl.BoundsRect;
					SetBounds(FFocusedToggleCtrl.Left, FFocusedToggleCtrl.Top, 0, 0);
					FToggleChars = " Xx";
					// Only custom-text and yes/no kinds get letter keys, from the first character
					// of TrueText and FalseText in upper and lower case; empty texts give empty
					// strings that match no key.
					switch (FFocusedToggleCtrl.Kind)
					{
						case MelneDex.TToggleKind.tkCustomText:
						case MelneDex.TToggleKind.tkYesNo:
							if (!string.IsNullOrEmpty(FFocusedToggleCtrl.TrueText))
							{
								char ch = FFocusedToggleCtrl.TrueText[0];
								FTrueChars = Borland.Delphi.Units.System.UpCase(ch).ToString() + Borland.Vcl.Units.SysUtils.LowerCase(ch.ToString());
							}
							else
							{
								FTrueChars = "";
							}
							if (!string.IsNullOrEmpty(FFocusedToggleCtrl.FalseText))
							{
								char ch = FFocusedToggleCtrl.FalseText[0];
								FFalseChars = Borland.Delphi.Units.System.UpCase(ch).ToString() + Borland.Vcl.Units.SysUtils.LowerCase(ch.ToString());
							}
							else
							{
								FFalseChars = "";
							}
							break;
						default:
							FTrueChars = "";
							FFalseChars = "";
							break;
					}
					Hint = FFocusedToggleCtrl.Hint;
					// SetFocus comes after Visible because a hidden window cannot take focus.
					BringToFront();
					Visible = true;
					SetFocus();
				}
				finally
				{
					FActivating = false;
				}
			}
		}

		public void Deactivate()
		{
			// Does nothing when no control is bound; it neither hides the flyweight nor clears the
			// binding, which Reset does.
			if (FFocusedToggleCtrl != null)
			{
				BoundsRect = FFocusedRect;
				SetBounds(FFocusedToggleCtrl.Left, FFocusedToggleCtrl.Top, 0, 0);
			}
		}

		public void Reset()
		{
			FFocusedToggleCtrl = null;
			Visible = false;
			Parent = null;
		}

		protected internal override void CreateParams(ref Borland.Vcl.TCreateParams Params)
		{
			base.CreateParams(ref Params);
			// Adds WS_EX_TRANSPARENT (0x20) to the extended window style.
			Params.ExStyle = (int)(Params.ExStyle | 0x20u);
		}

		protected internal override void WndProc(ref Borland.Vcl.TMessage Message)
		{
			// While visible, owned and not being destroyed, every message is first handed to the
			// owner through TNotifyMessageParam before normal handling.
			if (Visible && FControlOwner != null && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDestroying) == 0)
				ControlOwnerCommandParams.TNotifyMessageParam.Execute(FControlOwner, ref Message);
			switch (Message.Msg)
			{
				// WM_SETFOCUS: default handling runs first, then the owner is asked to focus the
				// bound field's number.
				case 0x7:
					base.WndProc(ref Message);
					if (Visible && FFocusedToggleCtrl != null)
					{
						ControlOwnerCommandParams.TAskForFocusParam T = new ControlOwnerCommandParams.TAskForFocusParam(null, (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedToggleCtrl.FieldName, 0));
						FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, T);
						T.Free();
					}
					break;
				// WM_KILLFOCUS: WParam holds the window receiving focus and is passed to the owner
				// as an integer before default handling.
				case 0x8:
					if (Visible)
					{
						SimpleObjects.TIntegerObject I = new SimpleObjects.TIntegerObject((int)Message.WParam);
						FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocRemoveFocus, I);
						I.Free();
					}
					base.WndProc(ref Message);
					break;
				// WM_RBUTTONDOWN is reported to the bound control's bridge with its field number
				// and not passed to the base handler.
				case 0x204:
					FFocusedToggleCtrl.DelfViewBridge.RightButtonClicked((uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedToggleCtrl.FieldName, 0));
					break;
				default:
					base.WndProc(ref Message);
					break;
			}
		}

		public TToggleFlyWeight(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// AOwner must implement IControlOwner, or the cast throws InvalidCastException.
			FControlOwner = (ControlOwnerUnit.IControlOwner)AOwner;
			FFocusMsgID = Borland.Vcl.Units.Windows.RegisterWindowMessage("Renbenor_FocusMsgID");
			FCheckMsgID = Borland.Vcl.Units.Windows.RegisterWindowMessage("Renbenor_CheckMsgID");
			OnClick = Clicked;
			OnKeyPress = ToggleKeyPress;
			OnKeyDown = ToggleKeyDown;
			Visible = false;
			Name = "ToggleFlyWeight";
		}

		public uint FieldNo
		{
			get { return FNo; }
			set { SetFNo(value); }
		}

		public bool stored_FieldNo()
		{
			return false;
		}

		/// <summary>
		/// Storing a field number also asks the owner to focus that field.
		/// </summary>
		internal void SetFNo(uint Value)
		{
			FNo = Value;
			ControlOwnerCommandParams.TAskForFocusParam T = new ControlOwnerCommandParams.TAskForFocusParam(null, Value);
			FControlOwner.DoCommand(ControlOwnerUnit.TControlOwnerCommand.cocAskForFocus, T);
			T.Free();
		}

		public bool Checked
		{
			get { return FChecked; }
			set { SetChecked(value); }
		}

		public bool stored_Checked()
		{
			return false;
		}

		internal void SetChecked(bool Value)
		{
			if (Value != FChecked)
			{
				FChecked = Value;
				Borland.Vcl.Units.Windows.SendMessage(Handle, FCheckMsgID, System.IntPtr.Zero, System.IntPtr.Zero);
			}
		}
	}
}
