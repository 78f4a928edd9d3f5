/*
 * Reuses one hidden edit control across many field controls: Activate hands the focused field
 * control to a TFieldComboHelpClass, which then backs the field number, edit mode, text and key
 * handling. WndProc first passes each message to the owner as a notify command, then lets the help
 * class handle it and falls back to the base edit only when the help class declines. When the edit
 * is focused but not in edit mode, WMPaint draws the field text itself in the focused colour. The
 * owner given to the constructor must implement IControlOwner.
 */
#pragma warning disable 1587
/// <summary>
///  Flyweigh.pas - Verwaltungsklasse für ein TEdit-Control
///  das sich universell für alle Felder verwenden läßt<br/>
/// </summary>
#pragma warning restore 1587
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ControlOwnerUnit;
using ControlOwnerCommandParams;
using EvdeVel;
using Ctlfield;
using CtlType;

namespace Flyweigh
{
	[TUnitName("Flyweigh")]
	public partial class TFieldFlyWeight : TCustomEdit
	{
		/// <summary>
		/// Bit tested against the component state in WndProc; while it is set, messages are no
		/// longer passed to the owner.
		/// </summary>
		private const int ComponentStateDestroying = 8;

		internal TFieldComboHelpClass FHelpClass;
		internal IControlOwner FControlOwner;

		[MessageMethod(15)]
		public virtual void WMPaint(ref TWMPaint Message)
		{
			// Normal edit painting runs in edit mode or when unfocused; otherwise the whole client
			// area is filled with the focused colour and the text is drawn through the focused
			// field control.
			if (FHelpClass.EditMode || !Focused())
			{
				base.WMPaint(ref Message);
			}
			else
			{
				tagPAINTSTRUCT paintStruct;
				Windows.BeginPaint(Handle, out paintStruct);
				TCanvas canvas = new TCanvas();
				try
				{
					canvas.Handle = paintStruct.hdc;
					canvas.Pen.Style = TPenStyle.psSolid;
					canvas.Pen.Width = 1;
					canvas.Pen.Color = TVifStyleManager.GetInstance().ColorMap.FieldFocused;
					canvas.Brush.Style = TBrushStyle.bsSolid;
					canvas.Brush.Color = TVifStyleManager.GetInstance().ColorMap.FieldFocused;
					TRect rect = ClientRect;
					canvas.FillRect(rect);
					// Fields outside an endless area lose one pixel on the right of the text
					// rectangle.
					if (!FHelpClass.FFocusedFieldCtrl.InsideEndless)
						rect.Right = rect.Right - 1;
					canvas.Font = Font;
					canvas.Font.Color = Graphics.clBlack;
					canvas.Brush.Style = TBrushStyle.bsClear;
					// A transfer field with transfer switched off is drawn in red, with italic
					// added to the edit font's styles.
					if (FHelpClass.FFocusedFieldCtrl.IsTransferField && !FHelpClass.FFocusedFieldCtrl.TransferOn)
					{
						canvas.Font.Style = Font.Style | (TFontStyles)(1 << (int)TFontStyle.fsItalic);
						canvas.Font.Color = Graphics.clRed;
					}
					ushort format = (Windows.DT_SINGLELINE | Windows.DT_NOCLIP | Windows.DT_NOPREFIX);
					byte kind = (byte)FHelpClass.FFocusedFieldCtrl.Kind;
					// Kinds 0 to 2 and 5 to 7 are right-aligned and all others left-aligned; for
					// example kind 6 gets DT_RIGHT and kind 4 gets DT_LEFT.
					if (kind < 3 || (kind >= 5 && kind < 8))
						format = (ushort)(format | Windows.DT_RIGHT);
					else
						format = (ushort)(format | Windows.DT_LEFT);
					FHelpClass.FFocusedFieldCtrl.DrawFieldTextWithStr(canvas, Text, rect, format);
					// The note triangle is placed in a rectangle two pixels wider on the right and
					// two pixels higher than the text rectangle.
					rect.Right = rect.Right + 2;
					rect.Top = rect.Top - 2;
					if (FHelpClass.FFocusedFieldCtrl.HasFieldNote)
						CtlType.Units.CtlType.DrawFieldNoteTriangle(canvas, rect);
				}
				finally
				{
					// Runs even if drawing throws, so every BeginPaint is matched by EndPaint.
					canvas.Free();
					Windows.EndPaint(Handle, ref paintStruct);
				}
			}
		}

		private void SetFieldNo(uint Value)
		{
			FHelpClass.FieldNo = Value;
		}

		private uint GetFieldNo()
		{
			return FHelpClass.FieldNo;
		}

		private bool GetEditMode()
		{
			return FHelpClass.EditMode;
		}

		private void SetEditMode(bool Value)
		{
			FHelpClass.EditMode = Value;
		}

		/// <summary>
		/// Handed to HandleEditMessages as a callback so the help class can run the base edit
		/// handling itself.
		/// </summary>
		private void InheritedWndProc(ref TMessage Message)
		{
			base.WndProc(ref Message);
		}

		/// <summary>
		/// Needs an activated field control. Endless fields take its bounds directly; others are
		/// inset, for example Left 10 and Width 100 with look 0 give Left 13 and Width 95, then
		/// trimmed to the box beside any caption.
		/// </summary>
		internal void InitBounds()
		{
			int captionOffset;
			TRect bounds;
			TFieldCtrl fieldCtrl = FHelpClass.FFocusedFieldCtrl;
			if (fieldCtrl.InsideEndless)
			{
				bounds = fieldCtrl.BoundsRect;
				AdjustControlInPanel(ref bounds, fieldCtrl);
				BoundsRect = bounds;
				BorderStyle = TBorderStyle.bsNone;
			}
			else
			{
				if ((int)TVifStyleManager.GetInstance().FieldLook == 0)
					bounds = Types.Bounds(fieldCtrl.Left + 3, fieldCtrl.Top + 2, fieldCtrl.Width - 5, fieldCtrl.Height - 4);
				else
					bounds = Types.Bounds(fieldCtrl.Left + 2, fieldCtrl.Top + 2, fieldCtrl.Width - 3, fieldCtrl.Height - 4);
				string caption = fieldCtrl.FieldCaption;
				if (!string.IsNullOrEmpty(caption))
				{
					if ((int)TVifStyleManager.GetInstance().FieldLook == 0)
						captionOffset = 5;
					else
						captionOffset = 3;
					if (fieldCtrl.Alignment == TAlignment.taLeftJustify)
					{
						bounds.Left = bounds.Right - fieldCtrl.BoxSize.cx + captionOffset;
					}
					else if (fieldCtrl.Alignment == TAlignment.taRightJustify)
					{
						bounds.Right = bounds.Left + fieldCtrl.BoxSize.cx - captionOffset;
					}
					else if (fieldCtrl.Alignment == TAlignment.taCenter)
					{
						bounds.Right = fieldCtrl.Left + fieldCtrl.BoxSize.cx - 1;
						bounds.Top = bounds.Top + fieldCtrl.FieldCaptionHeight;
					}
				}
				AdjustControlInPanel(ref bounds, fieldCtrl);
				BoundsRect = bounds;
				BorderStyle = TBorderStyle.bsNone;
			}
			// The field's maximum length is copied and the selection cleared so a new field starts
			// with no selected text.
			MaxLength = (int)fieldCtrl.MaxLength;
			SelStart = 0;
			SelLength = 0;
		}

		protected internal override void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			// A field with MaxLength 0 gets an edit without automatic horizontal scrolling; the
			// null check covers window creation with no field activated.
			if (FHelpClass.FFocusedFieldCtrl != null && FHelpClass.FFocusedFieldCtrl.MaxLength == 0)
				Params.Style = (int)(Params.Style & ~(uint)Windows.ES_AUTOHSCROLL);
		}

		protected internal override void WndProc(ref TMessage Message)
		{
			// The owner sees the message first, so any change it makes to Message reaches the help
			// class and base handling.
			if (Visible && FControlOwner != null && ((int)TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) == 0)
				TNotifyMessageParam.Execute(FControlOwner, ref Message);
			if (!FHelpClass.HandleEditMessages(ref Message, new TCallInherited(InheritedWndProc)))
				base.WndProc(ref Message);
		}

		public TFieldFlyWeight(Component AOwner, bool aUseEnter) : base(AOwner)
		{
			// The cast throws if the owner does not implement IControlOwner.
			FControlOwner = (IControlOwner)AOwner;
			FHelpClass = new TFieldComboHelpClass(this, aUseEnter, FControlOwner, null);
			ParentFont = false;
			BorderStyle = TBorderStyle.bsNone;
			AutoSize = false;
			AutoSelect = false;
			Ctl3D = false;
			Color = TVifStyleManager.GetInstance().ColorMap.Enabled;
			// Starting hidden means WndProc passes nothing to the owner until the edit is shown.
			Visible = false;
			Name = "FieldFlyWeight";
		}

		public override void Destroy()
		{
			// The help class is freed only after the base destruction has run.
			base.Destroy();
			FHelpClass.Free();
		}

		public void Activate(TFieldCtrl FocusedFieldCtrl)
		{
			FHelpClass.Activate(FocusedFieldCtrl);
		}

		public void Deactivate()
		{
			FHelpClass.Deactivate();
		}

		public void NeedToRedraw(TControl ACtrl)
		{
			FHelpClass.NeedToRedraw(ACtrl);
		}

		public void Redraw()
		{
			// Leaving edit mode before reloading the text makes WMPaint use the custom focused
			// drawing again.
			FHelpClass.EditMode = false;
			FHelpClass.GetText();
			SelStart = 0;
			SelLength = 0;
		}

		public void Reset()
		{
			FHelpClass.Reset();
		}

		public bool StartEditMode()
		{
			return FHelpClass.StartEditMode();
		}

		public void DoDeleteKey()
		{
			FHelpClass.DoDeleteKey();
		}

		public void DoInsertKey()
		{
			FHelpClass.DoInsertKey();
		}

		public uint FieldNo
		{
			get { return GetFieldNo(); }
			set { SetFieldNo(value); }
		}

		public new string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		public bool EditMode
		{
			get { return GetEditMode(); }
			set { SetEditMode(value); }
		}

		public new TKeyPressEvent OnKeyPress
		{
			get { return base.OnKeyPress; }
			set { base.OnKeyPress = value; }
		}

		public new TKeyEvent OnKeyDown
		{
			get { return base.OnKeyDown; }
			set { base.OnKeyDown = value; }
		}

		[Browsable(false)]
		public new char PasswordChar
		{
			get { return base.PasswordChar; }
			set { base.PasswordChar = value; }
		}
	} /* class TFieldFlyWeight */
}

namespace Flyweigh.Units
{
	[TUnitName("Flyweigh")]
	static partial class Flyweigh
	{
	} /* class Flyweigh */
}
