/*
 * Character-settings dialog that copies a font style's name, size and bold, italic, underline and
 * strike-through flags into its controls and writes them back. InitForm fills the font list from
 * the installed screen fonts before it selects an entry, and GetData stores each flag as 1 or 0.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
namespace NjXMLStyleCharacterFormUnit
{
[TUnitName("NjXMLStyleCharacterFormUnit")]
public partial class TNjXMLStyleCharacterForm : TForm
{
	public TComboBox SizeComboBox;
	public TLabel Label1;
	public TLabel Label2;
	public TGroupBox AttributesGroupBox;
	public TCheckBox ItalicCheckBox;
	public TCheckBox UnderlinedCheckBox;
	public TCheckBox BoldCheckBox;
	public TCheckBox StrikeThruCheckBox;
	public TButton OkButton;
	public TButton CancelButton;
	public TButton HelpButton;
	public TComboBox FontComboBox;
	
	public void HelpButtonClick(object Sender)
	{
		HelpSystemUnit.THelpSystem.ShowHelp("StyleTemplateCharacterSettings");
	}
	
	internal void InitForm(NjXMLStyleManagerUnit.TXMLFontStyle aXMLStyle)
	{
		this.FontComboBox.Items.Assign(Borland.Vcl.Units.Forms.Screen.Fonts);
		// A font name that is not in the screen font list gives index -1, which leaves no item
		// selected.
		this.FontComboBox.ItemIndex = this.FontComboBox.Items.IndexOf(aXMLStyle.FontName);
		this.SizeComboBox.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.FontSize);
		this.BoldCheckBox.Checked = aXMLStyle.FontBold != 0;
		this.ItalicCheckBox.Checked = aXMLStyle.FontItalic != 0;
		this.UnderlinedCheckBox.Checked = aXMLStyle.FontUnderLine != 0;
		this.StrikeThruCheckBox.Checked = aXMLStyle.FontStrikethru != 0;
	}
	
	internal void GetData(NjXMLStyleManagerUnit.TXMLFontStyle aXMLStyle)
	{
		aXMLStyle.FontName = this.FontComboBox.Text;
		// Non-numeric size text keeps the current size: "abc" leaves 10 as 10, while "12" sets 12.
		aXMLStyle.FontSize = Borland.Vcl.Units.SysUtils.StrToIntDef(this.SizeComboBox.Text, aXMLStyle.FontSize);
		aXMLStyle.FontBold = (this.BoldCheckBox.Checked) ? (byte) 1 : (byte) 0;
		aXMLStyle.FontItalic = (this.ItalicCheckBox.Checked) ? (byte) 1 : (byte) 0;
		aXMLStyle.FontUnderLine = (this.UnderlinedCheckBox.Checked) ? (byte) 1 : (byte) 0;
		// The underline style byte follows the underline check box, so here it is only ever 1 or
		// 0.
		aXMLStyle.FontUnderLineStyle = (this.UnderlinedCheckBox.Checked) ? (byte) 1 : (byte) 0;
		aXMLStyle.FontStrikethru = (this.StrikeThruCheckBox.Checked) ? (byte) 1 : (byte) 0;
	}
	public TNjXMLStyleCharacterForm(Component AOwner) : base(AOwner)
	{}
}
}
