/*
 * Makes one edit or combo flyweight control stand in for whichever field control currently has
 * focus. Activate copies the field's text, font, hint, allowed characters and value list into the
 * owner and shows it, and Deactivate writes edited text back to the field and shrinks the owner.
 * The key handlers turn typing into edit mode and turn navigation keys into Navigate calls on the
 * focused field. HandleEditMessages routes focus, mouse and paste messages from the owner's window
 * procedure to the control owner and the field. FOwnerIsEdit, set once in the constructor, decides
 * for most members whether FOwnerEdit or FOwnerCombo and FComboFlyWeight are used.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CompRtti;
using ControlOwnerUnit;
using ControlOwnerCommandParams;
using CtlType;
    using TFieldKind = CtlType.TFieldKind;
using Ctlfield;
using DelfModelManagerUtilsUnit;
using CYVEVIAMessagesUnit;
using SimpleObjects;

namespace Flyweigh
{
	public class TFieldComboHelpClass
	{
		internal TWinControl FOwner;

		/// <summary>
		/// True when the owner is a TFieldFlyWeight; then FOwnerEdit is set and FOwnerCombo and
		/// FComboFlyWeight stay null, otherwise the reverse.
		/// </summary>
		internal bool FOwnerIsEdit;

		internal TFieldFlyWeight FOwnerEdit;

		internal TCustomComboBox FOwnerCombo;

		internal TComboFlyWeight FComboFlyWeight;

		/// <summary>
		/// The field the owner currently stands in for; null before the first Activate and after
		/// Reset, when GetText does nothing.
		/// </summary>
		internal TFieldCtrl FFocusedFieldCtrl;

		internal IControlOwner FControlOwner;

		/// <summary>
		/// Re-entry guard held for the whole of Activate; HandleEditMessages posts no focus request
		/// and sends no focus removal while it or FDeactivating is true.
		/// </summary>
		internal bool FActivating;

		internal bool FDeactivating;

		/// <summary>
		/// Tick count taken when the owner is shown, so that a left click soon after activation can
		/// be treated as a double click.
		/// </summary>
		internal uint FActivateTickCount;

		internal bool FEditMode;

		/// <summary>
		/// Characters accepted as typed input; the literal "ALL" accepts every character from 32
		/// up, and the empty string set for list-box fields accepts none.
		/// </summary>
		internal string FAllowedChars;

		internal uint FFieldNo;

		/// <summary>
		/// When false, the left and right arrow keys at the edges of the text inside an endless
		/// view move to the neighbouring field.
		/// </summary>
		internal bool FUseEnter;

		/// <summary>
		/// The field's data becomes the owner text, or empty text when the field is neither
		/// AttrVisible nor CtrlSOn. For a combo, the field's value list replaces Items, with date
		/// syntax removed from date values and '.' replaced by the locale decimal separator in
		/// decimal values.
		/// </summary>
		internal void GetText()
		{
			if (FFocusedFieldCtrl != null)
			{
				string sReplace;
				if ((FFocusedFieldCtrl.AttrVisible) || FFocusedFieldCtrl.CtrlSOn)
				{
					sReplace = FFocusedFieldCtrl.GetData();
					if (EditMode)
					{
						switch (FFocusedFieldCtrl.Kind)
						{
							case TFieldKind.fkInteger:
							case TFieldKind.fkCardinal:
							case TFieldKind.fkReference:
							case TFieldKind.fkYear:
							case TFieldKind.fkDecimal:
							case TFieldKind.fk2Decimal:
								// Spaces are stripped only while editing, e.g. "1 234" becomes
								// "1234".
								sReplace = StrUtils.AnsiReplaceStr(sReplace, " ", "");
								break;
						}
					}
					if (!FOwnerIsEdit)
					{
						TStringList stringList = new TStringList();
						try
						{
							FFocusedFieldCtrl.GetValueList(stringList);
							TFieldKind kind = FFocusedFieldCtrl.Kind;
							if (kind == TFieldKind.fkDate)
							{
								for (int index = 0; index < stringList.Count; index++)
									stringList[index] = TDelfModelManagerUtils.RemoveDateSyntax(stringList[index]);
							}
							else if (kind == TFieldKind.fkDecimal || kind == TFieldKind.fk2Decimal)
							{
								for (int index = 0; index < stringList.Count; index++)
									stringList[index] = StrUtils.AnsiReplaceStr(stringList[index], ".", SysUtils.DecimalSeparator);
							}
							// The temporary list is freed in finally even if GetValueList or
							// Assign throws.
							FOwnerCombo.Items.Assign(stringList);
						}
						finally
						{
							stringList.Free();
						}
					}
				}
				else
					sReplace = "";
				// IndexOf returns -1 when no item matches the text exactly, which leaves no item
				// selected.
				if (!FOwnerIsEdit)
					FOwnerCombo.ItemIndex = FOwnerCombo.Items.IndexOf(sReplace);
				// For list-box fields the text is written only when no item matched; every other
				// selection kind always gets the text.
				if (FFocusedFieldCtrl.SelectionListKind == TSelectionKinds.skListBox)
				{
					if (FOwnerCombo.ItemIndex == -1)
						SetOwnerText(sReplace);
				}
				else
					SetOwnerText(sReplace);
			}
		}

		internal string GetOwnerText()
		{
			string ownerText;
			// Any owner that is neither a TFieldFlyWeight nor a TModernComboFlyWeight is read as a
			// TClassicComboFlyWeight.
			if (FOwner is TFieldFlyWeight)
				ownerText = (FOwner as TFieldFlyWeight).Text;
			else
				ownerText = (!(FOwner is TModernComboFlyWeight) ? (FOwner as TClassicComboFlyWeight).Text : (FOwner as TModernComboFlyWeight).Text);
			return ownerText;
		}

		internal void SetOwnerText(string Value)
		{
			// An owner of any other type keeps its text.
			if (FOwner is TFieldFlyWeight)
				(FOwner as TFieldFlyWeight).Text = Value;
			else if (FOwner is TModernComboFlyWeight)
				(FOwner as TModernComboFlyWeight).Text = Value;
			else if (FOwner is TClassicComboFlyWeight)
				(FOwner as TClassicComboFlyWeight).Text = Value;
		}

		/// <summary>
		/// The edit and classic combo handlers are assigned and replace earlier ones. The modern
		/// combo's handlers are added with +=, and this runs from the constructor and from every
		/// Activate.
		/// </summary>
		internal void SetKeyEvents()
		{
			if (FOwnerIsEdit)
			{
				FOwnerEdit.OnKeyPress = new TKeyPressEvent(EditKeyPress);
				FOwnerEdit.OnKeyDown = new TKeyEvent(EditKeyDown);
			}
			else if (FOwnerCombo is TClassicComboFlyWeight)
			{
				((TClassicComboFlyWeight)FOwnerCombo).OnKeyPress = new TKeyPressEvent(EditKeyPress);
				((TClassicComboFlyWeight)FOwnerCombo).OnKeyDown = new TKeyEvent(EditKeyDown);
			}
			else
			{
				((TModernComboFlyWeight)FOwnerCombo).OnKeyPress += new TKeyPressEvent(EditKeyPress);
				((TModernComboFlyWeight)FOwnerCombo).OnKeyDown += new TKeyEvent(EditKeyDown);
			}
		}

		internal void SpinButtonEvent(object Sender)
		{
			GetText();
		}

		internal void SetEditMode(bool NewEditMode)
		{
			// A read-only edit owner never enters edit mode, even when asked. Each real change
			// repaints the owner, and for a combo it shows or hides the caret to match.
			if (FEditMode != NewEditMode)
			{
				FEditMode = NewEditMode && !(FOwnerIsEdit && FOwnerEdit.ReadOnly);
				FOwner.Invalidate();
				if (!FOwnerIsEdit)
				{
					if (FEditMode)
						FComboFlyWeight.LocalShowCaret();
					else
						FComboFlyWeight.LocalHideCaret();
				}
			}
		}

		internal void NeedToRedraw(TControl ACtrl)
		{
			// Only a change to the focused field reloads the owner's text.
			if (object.Equals(ACtrl, FFocusedFieldCtrl))
				GetText();
		}

		/// <summary>
		/// Takes the owner off its parent and forgets the field; a later Activate supplies a new
		/// one.
		/// </summary>
		internal void Reset()
		{
			FFocusedFieldCtrl = null;
			FOwner.Visible = false;
			FOwner.Parent = null;
		}

		internal void EditKeyPress(object Sender, ref char Key)
		{
			// Keys are handled only while a combo's list is closed; an edit is always handled. An
			// accepted first key starts edit mode and clears the text so that typing replaces the
			// value. If edit mode cannot start, as on a read-only edit, the key is dropped.
			if (FOwnerIsEdit || !FOwnerCombo.DroppedDown)
			{
				if (string.CompareOrdinal(FAllowedChars, "ALL") == 0 && Key >= 32 || Borland.Delphi.Units.System.Pos(Key.ToString(), FAllowedChars) > 0)
				{
					if (!EditMode)
					{
						EditMode = true;
						if (!EditMode)
							Key = '\0';
						else
							SetOwnerText("");
					}
				}
				else if (Key >= 32 || Key == '\r' || Key == 27 || Key == '\t')
					Key = '\0';
				// Backspace on empty text leaves edit mode and reloads the stored value.
				if (Key == '\b')
				{
					string ownerText = GetOwnerText();
					if ((ownerText != null ? ownerText.Length : 0) == 0)
					{
						EditMode = false;
						GetText();
					}
				}
				// With no selection, a combo drops any character that CheckTextWidth rejects for
				// the grown text; with a selection, the key replaces it and no check is made.
				if (!FOwnerIsEdit && Key >= 32 && FOwnerCombo.SelLength == 0)
				{
					if (!FComboFlyWeight.CheckTextWidth(GetOwnerText() + Key.ToString()))
						Key = '\0';
				}
			}
		}

		/// <summary>
		/// Without Alt or Ctrl, keys map to a TNavigateDirection that is handed to the focused
		/// field, and Key is then cleared so the owner does not handle it too. Several keys map
		/// only outside edit mode, so that while editing they keep their normal caret behaviour.
		/// </summary>
		internal void EditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			if (FOwnerIsEdit || !FOwnerCombo.DroppedDown)
			{
				TNavigateDirection direction = TNavigateDirection.ngNone;
				if ((Shift & TShiftState.ssAlt) == 0 && (Shift & TShiftState.ssCtrl) == 0)
				{
					if ((Shift & TShiftState.ssShift) != 0)
					{
						switch (Key)
						{
							case 9:
								direction = TNavigateDirection.ngPreviousTab;
								break;
							case 37:
								if (!EditMode)
									direction = TNavigateDirection.ngShiftLeft;
								break;
							case 38:
								direction = TNavigateDirection.ngShiftUp;
								break;
							case 39:
								if (!EditMode)
									direction = TNavigateDirection.ngShiftRight;
								break;
							case 40:
								direction = TNavigateDirection.ngShiftDown;
								break;
						}
					}
					else
					{
						switch (Key)
						{
							case 8:
								if (!EditMode)
									direction = TNavigateDirection.ngPrevious;
								break;
							case 9:
								direction = TNavigateDirection.ngNextTab;
								break;
							case 13:
								direction = TNavigateDirection.ngNext;
								break;
							case 33:
								direction = TNavigateDirection.ngPageUp;
								break;
							case 34:
								direction = TNavigateDirection.ngPageDown;
								break;
							case 35:
								if (!EditMode)
									direction = TNavigateDirection.ngEnd;
								break;
							case 36:
								if (!EditMode)
									direction = TNavigateDirection.ngHome;
								break;
							// While editing, this key moves to the previous field only with
							// FUseEnter false, inside an endless view and with the caret at 0 and
							// nothing selected.
							case 37:
								if (!EditMode)
									direction = TNavigateDirection.ngLeft;
								else if (!FUseEnter && FFocusedFieldCtrl.InsideEndless && EqualSelection(0))
									direction = TNavigateDirection.ngPrevious;
								break;
							case 38:
								direction = TNavigateDirection.ngUp;
								break;
							// While editing, this key moves to the next field only at the end of
							// the text, e.g. "abc" needs SelStart 3 and SelLength 0.
							case 39:
								if (!EditMode)
									direction = TNavigateDirection.ngRight;
								else if (!FUseEnter && FFocusedFieldCtrl.InsideEndless)
								{
									string ownerText = GetOwnerText();
									if (EqualSelection(ownerText != null ? ownerText.Length : 0))
										direction = TNavigateDirection.ngNext;
								}
								break;
							case 40:
								direction = TNavigateDirection.ngDown;
								break;
						}
					}
					if (direction != TNavigateDirection.ngNone)
					{
						FFocusedFieldCtrl.Navigate(direction);
						Key = 0;
					}
				}
			}
		}

		/// <summary>
		/// The focus request carries the new number and goes through the command queue as
		/// cocAskForFocus.
		/// </summary>
		internal void SetFieldNo([In] uint Value)
		{
			FFieldNo = Value;
			TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocAskForFocus, new TAskForFocusParam(null, Value));
		}

		/// <summary>
		/// Returns false for any message it does not handle, so the caller can process it.
		/// Inherited handling runs only through CallInherited, and for some messages only under
		/// conditions.
		/// </summary>
		internal bool HandleEditMessages(ref TMessage Message, TCallInherited CallInherited)
		{
			bool edit = true;
			TIntegerObject FocusedFieldIntObject;
			switch (Message.Msg)
			{
				// After inherited handling, asks the control owner to focus this field, unless the
				// owner is hidden, no field is focused, or Activate or Deactivate is running.
				case 7:
					CallInherited(ref Message);
					if (FOwner.Visible && FFocusedFieldCtrl != null && !FActivating && !FDeactivating)
						TControlOwnerCommandQueue.Post(FControlOwner, TControlOwnerCommand.cocAskForFocus, new TAskForFocusParam(null, (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedFieldCtrl.FieldName, 0)));
					break;
				// The WParam is wrapped in a TIntegerObject for cocRemoveFocus and freed right
				// after DoCommand.
				case 8:
					if (FOwner.Visible && !FActivating && !FDeactivating)
					{
						FocusedFieldIntObject = new TIntegerObject((int)Message.WParam);
						FControlOwner.DoCommand(TControlOwnerCommand.cocRemoveFocus, FocusedFieldIntObject);
						FocusedFieldIntObject.Free();
					}
					CallInherited(ref Message);
					break;
				// A click that comes within the profile's double-click speed (default 500) of
				// activation counts as a double click. For example, shown at tick 10000 and
				// clicked at 10300: 10300 < 10500. If the bridge accepts the double click, message
				// 514 is sent to the owner; otherwise entering edit mode selects all the text.
				case 513:
					if (Windows.GetTickCount() < FActivateTickCount + Windows.GetProfileInt("windows", "DoubleClickSpeed", 500))
					{
						if (FFocusedFieldCtrl.DelfViewBridge.LeftButtonDoubleClicked((uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedFieldCtrl.FieldName, 0)))
							Windows.SendMessage(FOwner.Handle, 514U, Message.WParam, Message.LParam);
						else if (EditModeCheck())
						{
							if (FOwnerIsEdit)
								FOwnerEdit.SelectAll();
							else
								FOwnerCombo.SelectAll();
						}
					}
					else if (EditModeCheck())
						CallInherited(ref Message);
					break;
				// Same routing as the early click, but inherited handling replaces the select-all.
				case 515:
					if (FFocusedFieldCtrl.DelfViewBridge.LeftButtonDoubleClicked((uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedFieldCtrl.FieldName, 0)))
						Windows.SendMessage(FOwner.Handle, 514U, Message.WParam, Message.LParam);
					else if (EditModeCheck())
						CallInherited(ref Message);
					break;
				// Only the bridge sees this message; inherited handling is skipped.
				case 516:
					FFocusedFieldCtrl.DelfViewBridge.RightButtonClicked((uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedFieldCtrl.FieldName, 0));
					break;
				// Outside edit mode the text is cleared first so that the paste replaces it, and
				// edit mode starts after the inherited paste. List-box fields and refused
				// clipboard text paste nothing.
				case 770:
					if (FFocusedFieldCtrl.SelectionListKind != TSelectionKinds.skListBox && PasteAllowed(Clipbrd.Clipboard().AsText))
					{
						if (!EditMode)
							SetOwnerText("");
						CallInherited(ref Message);
						if (!EditMode)
							EditMode = true;
					}
					break;
				default:
					edit = false;
					break;
			}
			return edit;
		}

		/// <summary>
		/// AComboFlyWeight is needed only for combo owners; any owner that is not a TFieldFlyWeight
		/// is cast to TCustomComboBox.
		/// </summary>
		public TFieldComboHelpClass(TWinControl AOwner, bool aUseEnter, IControlOwner aControlOwner, TComboFlyWeight AComboFlyWeight = null)
		{
			FUseEnter = aUseEnter;
			FControlOwner = aControlOwner;
			FOwner = AOwner;
			if (AOwner is TFieldFlyWeight)
			{
				FOwnerIsEdit = true;
				FOwnerEdit = AOwner as TFieldFlyWeight;
			}
			else
			{
				FOwnerCombo = (TCustomComboBox)AOwner;
				FComboFlyWeight = AComboFlyWeight;
			}
			SetKeyEvents();
		}

		internal void Activate(TFieldCtrl FocusedFieldCtrl)
		{
			// Nested calls are ignored while FActivating is set, and finally clears it even on
			// exception.
			if (!FActivating)
			{
				FActivating = true;
				try
				{
					// Deactivate must run before the field is replaced, so that edits are
					// committed to the previous field.
					Deactivate();
					FFocusedFieldCtrl = FocusedFieldCtrl;
					SetKeyEvents();
					// Assigned directly, so unlike the FieldNo setter this posts no focus request.
					FFieldNo = (uint)CtlType.Units.CtlType.GetFieldNoFromFieldName(FFocusedFieldCtrl.FieldName, 0);
					MelneDex.TFieldNoRec.SetY(ref FFieldNo, FFocusedFieldCtrl.FocusedRow);
					FOwner.Font.Assign(FFocusedFieldCtrl.Font);
					if (FOwnerIsEdit)
						FOwnerEdit.InitBounds();
					else
						FComboFlyWeight.InitBounds();
					GetText();
					// Pending messages for the owner's window are dispatched before the owner is
					// shown.
					MsgUntilQuietPos();
					FOwner.Perform(45107U, IntPtr.Zero, IntPtr.Zero);
					// With a spin button the owner is narrowed by the button's width, and spin
					// clicks reload the text.
					if (FFocusedFieldCtrl.SpinButton)
					{
						FOwner.Width = FOwner.Width - FocusedFieldCtrl.SpinButtonWidth;
						FFocusedFieldCtrl.set_OnSpinButtonClicked(new TNotifyEvent(SpinButtonEvent));
					}
					// Cleared directly, so no repaint or caret change happens at this point.
					FEditMode = false;
					if (FOwnerIsEdit)
					{
						FOwnerEdit.ReadOnly = FFocusedFieldCtrl.ReadOnly;
						FOwnerEdit.PasswordChar = FFocusedFieldCtrl.PasswordChar;
					}
					FOwner.Hint = FFocusedFieldCtrl.Hint;
					if (FFocusedFieldCtrl.SelectionListKind != TSelectionKinds.skListBox)
						FAllowedChars = FFocusedFieldCtrl.GetAllowedInputChars();
					else
						FAllowedChars = "";
					FOwner.BringToFront();
					FOwner.Visible = true;
					FActivateTickCount = Windows.GetTickCount();
					FOwner.SetFocus();
					FOwner.Invalidate();
				}
				finally
				{
					FActivating = false;
				}
			}
		}

		internal void Deactivate()
		{
			// While editing, the owner text is written back to the field; an edit-list-box field
			// with a selected combo item takes that item's text instead. The owner then collapses
			// to zero size at the field's position.
			if (!FDeactivating)
			{
				try
				{
					FDeactivating = true;
					if (EditMode)
					{
						if (FFocusedFieldCtrl != null)
						{
							string sNewText = GetOwnerText();
							if (FFocusedFieldCtrl.SelectionListKind == TSelectionKinds.skEditListBox && FOwnerCombo.ItemIndex >= 0)
								sNewText = FOwnerCombo.Items[FOwnerCombo.ItemIndex];
							FFocusedFieldCtrl.Text = sNewText;
						}
						EditMode = false;
					}
					if (FFocusedFieldCtrl != null)
					{
						FOwner.SetBounds(FFocusedFieldCtrl.Left, FFocusedFieldCtrl.Top, 0, 0);
						// On Windows 6.0 or later the field is made visible again unless it is
						// inside an endless view.
						if (SysUtils.CheckWin32Version(6, 0) && !FFocusedFieldCtrl.InsideEndless)
							FFocusedFieldCtrl.Visible = true;
					}
				}
				finally
				{
					FDeactivating = false;
				}
			}
		}

		private void MsgUntilQuietPos()
		{
			IntPtr hwnd;
			if (FOwnerIsEdit)
				hwnd = FOwner.Handle;
			else
				hwnd = FOwnerCombo.Handle;
			// Each pending message for that window is translated and dispatched until PeekMessage
			// finds none.
			while (Windows.PeekMessage(out var msg, hwnd, 0U, 0U, 1U))
			{
				Windows.TranslateMessage(ref msg);
				Windows.DispatchMessage(ref msg);
			}
		}

		private bool EqualSelection(int aPos)
		{
			return FOwnerIsEdit ? FOwnerEdit.SelStart == aPos && FOwnerEdit.SelLength == 0 : FOwnerCombo.SelStart == aPos && FOwnerCombo.SelLength == 0;
		}

		private bool EditModeCheck()
		{
			// Typing is allowed unless the field is a pure list box. CompareOrdinal against "" is
			// above zero for any non-empty text, and only then does edit mode start and the text
			// reload.
			bool editAllowed = FFocusedFieldCtrl.SelectionListKind != TSelectionKinds.skListBox;
			if (!EditMode && string.CompareOrdinal(GetOwnerText(), "") > 0 && editAllowed)
			{
				EditMode = true;
				GetText();
			}
			return editAllowed;
		}

		private bool PasteAllowed(string Str)
		{
			bool allowed = true;
			// With "ALL" every string passes. Otherwise each character must be in FAllowedChars,
			// CR or LF, so line breaks alone never fail the check; null counts as empty and
			// passes.
			if (string.CompareOrdinal(FAllowedChars, "ALL") != 0)
			{
				string allowedChars = FAllowedChars + "\r\n";
				int length = Str != null ? Str.Length : 0;
				for (int index = 0; index < length; index++)
				{
					if (Borland.Delphi.Units.System.Pos(Str[index].ToString(), allowedChars) <= 0)
					{
						allowed = false;
						break;
					}
				}
				if (!allowed)
				{
					// On a failed check the user decides, and only Yes allows the paste; pending
					// messages and control-owner commands are then processed.
					allowed = TMEPMessages.AskMsg(3500, SysUtils.Format(DelfModelManagerStrings.Units.DelfModelManagerStrings.PasteInvalidCharsStr, new object[] { Str }), TAskMsgBtn.abYesNo) == TAskMsgResult.arYes;
					Forms.Application.ProcessMessages();
					TControlOwnerCommandQueue.ProcessCommands();
				}
			}
			return allowed;
		}

		/// <summary>
		/// Same logic as EditModeCheck, made visible to other classes.
		/// </summary>
		internal bool StartEditMode()
		{
			bool editAllowed = FFocusedFieldCtrl.SelectionListKind != TSelectionKinds.skListBox;
			if (!EditMode && string.CompareOrdinal(GetOwnerText(), "") > 0 && editAllowed)
			{
				EditMode = true;
				GetText();
			}
			return editAllowed;
		}

		internal void DoDeleteKey()
		{
			// Inside an endless view outside edit mode, Delete acts through Navigate. Otherwise,
			// if typing is allowed, key code 46 is sent to the owner as message 256 so that the
			// control deletes text itself.
			if (FFocusedFieldCtrl.InsideEndless && !EditMode)
				FFocusedFieldCtrl.Navigate(TNavigateDirection.ngDelete);
			else if (StartEditMode())
				Windows.SendMessage(FOwner.Handle, 256U, new IntPtr(46), IntPtr.Zero);
		}

		internal void DoInsertKey()
		{
			// Mirrors DoDeleteKey with ngInsert and key code 45.
			if (FFocusedFieldCtrl.InsideEndless && !EditMode)
				FFocusedFieldCtrl.Navigate(TNavigateDirection.ngInsert);
			else if (StartEditMode())
				Windows.SendMessage(FOwner.Handle, 256U, new IntPtr(45), IntPtr.Zero);
		}

		/// <summary>
		/// Free, FieldAddress and Dispatch all forward to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		internal bool EditMode
		{
			get
			{
				return FEditMode;
			}
			// Writes go through SetEditMode, so the read-only rule, the repaint and the caret
			// update apply.
			set
			{
				SetEditMode(value);
			}
		}

		internal uint FieldNo
		{
			get
			{
				return FFieldNo;
			}
			// Writes go through SetFieldNo and post a focus request.
			[param: In]
			set
			{
				SetFieldNo(value);
			}
		}
	}
}
