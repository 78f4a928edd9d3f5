/*
 * Editor dialog for a paragraph style: its name, base style and next style, plus a popup menu that
 * opens the character, paragraph and tab sub-dialogs. InitForm either takes an existing style or,
 * when given null, works on a copy of the default paragraph style with an empty name; GetData
 * hands that object back with the edited name and next style. Base-style changes and the
 * sub-dialogs change the held style object immediately and refresh the description label. When the
 * default paragraph style itself is edited, its base and next style combos are locked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
namespace XMLStyleFormUnit
{
[TUnitName("XMLStyleFormUnit")]
public partial class TXMLStyleForm : TForm
{
	public TLabel Label1;
	public TEdit StyleNameEdit;
	public TLabel Label2;
	public TComboBox BaseStyleComboBox;
	public TLabel Label4;
	public TLabel DescriptionLabel;
	public TButton OkButton;
	public TButton CancelButton;
	public TSpeedButton StyleSpeedButton;
	public TPopupMenu StylePopupMenu;
	public TMenuItem CharacterMenuItem;
	public TMenuItem ParagraphMenuItem;
	public TMenuItem TabsMenuItem;
	public TLabel Label3;
	public TComboBox NextStyleComboBox;
	public TButton HelpButton;
	internal NjXMLStyleManagerUnit.TNjXMLStyleManager FXMLStyleManager;
	/// <summary>
	/// Either the style passed to InitForm or a new copy; the sub-dialogs and GetData all act on
	/// this object.
	/// </summary>
	internal NjXMLStyleManagerUnit.TXMLParagraphStyle FXMLStyle;
	
	public void StyleSpeedButtonClick(object Sender)
	{
		if (this.StyleSpeedButton.Down)
		{
			// Places the menu at the button's bottom-left corner, converted from form client
			// coordinates to screen coordinates.
			TPoint lPoint = this.ClientToScreen(Borland.Vcl.Units.Types.Point(this.StyleSpeedButton.BoundsRect.Left, this.StyleSpeedButton.BoundsRect.Bottom));
			this.StylePopupMenu.Popup(lPoint.X, lPoint.Y);
			// Raises the button again so that the next click opens the menu once more.
			this.StyleSpeedButton.Down = false;
		}
	}
	
	public void BaseStyleComboBoxChange(object Sender)
	{
		// When the manager refuses the new base style, the combo goes back to the style's current
		// base.
		if (this.FXMLStyle.SetBaseStyle(this.BaseStyleComboBox.Text, this.FXMLStyleManager, true))
		{
			this.DescriptionLabel.Caption = this.FXMLStyle.GetDescription();
		}
		else
		{
			this.BaseStyleComboBox.ItemIndex = this.BaseStyleComboBox.Items.IndexOf(this.FXMLStyle.BaseStyle);
		}
	}
	
	public void CharacterMenuItemClick(object Sender)
	{
		if (NjXMLStyleCharacterFormUnit.Units.NjXMLStyleCharacterFormUnit.ShowXMLStyleCharacterForm(this.FXMLStyle))
		{
			this.DescriptionLabel.Caption = this.FXMLStyle.GetDescription();
		}
	}
	
	public void ParagraphMenuItemClick(object Sender)
	{
		if (NjXMLStyleParagraphFormUnit.Units.NjXMLStyleParagraphFormUnit.ShowXMLStyleParagraphForm(this.FXMLStyle))
		{
			this.DescriptionLabel.Caption = this.FXMLStyle.GetDescription();
		}
	}
	
	public void TabsMenuItemClick(object Sender)
	{
		NjXMLTabFormUnit.Units.NjXMLTabFormUnit.ShowXMLTabForm(this.FXMLStyle);
	}
	
	public void HelpButtonClick(object Sender)
	{
		HelpSystemUnit.THelpSystem.ShowHelp("ParagraphStyleTemplateSettings");
	}
	
	public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
	{
		// Key code 112 with no modifier keys opens the same help topic as the help button.
		if ((Key == 112) && (Shift == default(TShiftState)))
		{
			this.HelpButtonClick(Sender);
		}
	}
	
	internal void InitForm(NjXMLStyleManagerUnit.TNjXMLStyleManager aXMLStyleManager, NjXMLStyleManagerUnit.TXMLStyle aXMLStyle)
	{
		this.FXMLStyleManager = aXMLStyleManager;
		this.FXMLStyle = (NjXMLStyleManagerUnit.TXMLParagraphStyle) aXMLStyle;
		// Only a new style can be named here; the name edit is disabled for an existing style.
		this.StyleNameEdit.Enabled = this.FXMLStyle == null;
		if (this.FXMLStyle == null)
		{
			this.FXMLStyle = (NjXMLStyleManagerUnit.TXMLParagraphStyle) this.FXMLStyleManager.FindStyle(this.FXMLStyleManager.DefaultParagraphStyle);
			if (this.FXMLStyle != null)
			{
				this.FXMLStyle = (NjXMLStyleManagerUnit.TXMLParagraphStyle) this.FXMLStyle.CreateCopy(null);
				this.FXMLStyle.Style = "";
				this.FXMLStyle.SetBaseStyle(this.FXMLStyleManager.DefaultParagraphStyle, this.FXMLStyleManager, false);
			}
		}
		this.StyleNameEdit.Text = this.FXMLStyle.Style;
		this.DescriptionLabel.Caption = this.FXMLStyle.GetDescription();
		// The default paragraph style has no selectable base, and its next style is fixed to
		// itself.
		if (this.FXMLStyle.Style != aXMLStyleManager.DefaultParagraphStyle)
		{
			FillStyleComboBox(ref  aXMLStyleManager, this.BaseStyleComboBox, this.FXMLStyle.BaseStyle);
			FillStyleComboBox(ref  aXMLStyleManager, this.NextStyleComboBox, this.FXMLStyle.NextStyle);
		}
		else
		{
			this.BaseStyleComboBox.Enabled = false;
			this.BaseStyleComboBox.ItemIndex = 0;
			this.NextStyleComboBox.Enabled = false;
			this.NextStyleComboBox.Items.Add(aXMLStyleManager.DefaultParagraphStyle);
			this.NextStyleComboBox.ItemIndex = 0;
		}
	}
	
	internal void GetData(ref NjXMLStyleManagerUnit.TXMLStyle aXMLStyle)
	{
		// Returns the edited object, which for a new style is the copy made in InitForm; the base
		// style was already applied when the combo changed.
		aXMLStyle = this.FXMLStyle;
		aXMLStyle.Style = this.StyleNameEdit.Text;
		((NjXMLStyleManagerUnit.TXMLParagraphStyle) aXMLStyle).NextStyle = this.NextStyleComboBox.Text;
	}
	public TXMLStyleForm(Component AOwner) : base(AOwner)
	{}
	
	private static void FillStyleComboBox([In] ref NjXMLStyleManagerUnit.TNjXMLStyleManager aXMLStyleManager, TComboBox aCombo, string aStyle)
	{
		aXMLStyleManager.FillStringList(aCombo.Items, NjXMLStyleManagerUnit.TXMLParagraphStyle.MetaTXMLParagraphStyle.Instance);
		int lIdx = aCombo.Items.IndexOf(aStyle);
		// A style that is not in the list, such as an empty next style, falls back to the first
		// item.
		if (lIdx == -1)
		{
			lIdx = 0;
		}
		aCombo.ItemIndex = lIdx;
	}
}
}
