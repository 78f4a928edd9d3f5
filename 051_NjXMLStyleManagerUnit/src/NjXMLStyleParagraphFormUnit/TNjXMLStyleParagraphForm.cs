/*
 * Paragraph-settings dialog for a paragraph style: alignment, first-line, left and right indents,
 * top and bottom distances, line spacing with an optional free value, and the keep-with-next and
 * keep-together flags. InitForm loads these values into the controls and GetData writes them back.
 * Combo box item indexes are used directly as the alignment value and as the line spacing ordinal,
 * so the order of the combo items must match those values. LineSpaceComboBoxChange switches the
 * free-value edit and its labels, and InitForm also calls it to set the starting state.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
namespace NjXMLStyleParagraphFormUnit
{
[TUnitName("NjXMLStyleParagraphFormUnit")]
public partial class TNjXMLStyleParagraphForm : TForm
{
	public TButton OkButton;
	public TButton CancelButton;
	public TLabel AlignmentLabel;
	public TComboBox AlignmentComboBox;
	public TGroupBox IndentsGroupBox;
	public TLabel Label1;
	public TLabel Label2;
	public TLabel Label3;
	public TEdit LeftIndentEdit;
	public TEdit RightIndentEdit;
	public TEdit FirstLineIndentEdit;
	public TLabel Label4;
	public TLabel Label5;
	public TLabel Label6;
	public TGroupBox DistancesGroupBox;
	public TLabel TopDistanceLabel;
	public TLabel BottomDistanceLabel;
	public TEdit BottomDistanceEdit;
	public TEdit TopDistanceEdit;
	public TLabel Label9;
	public TLabel Label10;
	public TLabel Label7;
	public TComboBox LineSpaceComboBox;
	public TEdit FreeLineSpaceEdit;
	public TLabel LineSpacePercentLabel;
	public TLabel LineSpaceMMLabel;
	public TButton HelpButton;
	public TCheckBox KeepWithNextCheckBox;
	public TCheckBox KeepTogetherCheckBox;
	
	public void LineSpaceComboBoxChange(object Sender)
	{
		// Only item index 3 enables the free line-space edit and shows the millimetre label
		// instead of the percent label; every other item disables the edit.
		bool lEnable = this.LineSpaceComboBox.ItemIndex == 3;
		this.FreeLineSpaceEdit.Enabled = lEnable;
		this.LineSpacePercentLabel.Visible = !lEnable;
		this.LineSpaceMMLabel.Visible = lEnable;
	}
	
	public void HelpButtonClick(object Sender)
	{
		HelpSystemUnit.THelpSystem.ShowHelp("StyleTemplateParagraphSettings");
	}
	
	internal void InitForm(NjXMLStyleManagerUnit.TXMLParagraphStyle aXMLStyle)
	{
		this.AlignmentComboBox.ItemIndex = aXMLStyle.StyleAlignment;
		this.FirstLineIndentEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.IndentFirstLine);
		this.LeftIndentEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.IndentLeft);
		this.RightIndentEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.IndentRight);
		this.TopDistanceEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.IndentTop);
		this.BottomDistanceEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.IndentBottom);
		this.LineSpaceComboBox.ItemIndex = (int) aXMLStyle.LineSpacing;
		// The free value is shown only for lsFree; every other spacing mode leaves the edit empty.
		if (aXMLStyle.LineSpacing == NjXMLStyleManagerUnit.TLineSpacing.lsFree)
		{
			this.FreeLineSpaceEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLStyle.LineSpace);
		}
		else
		{
			this.FreeLineSpaceEdit.Text = "";
		}
		// Called directly so that the edit and the two labels match the spacing that was just
		// loaded.
		this.LineSpaceComboBoxChange(this.FreeLineSpaceEdit);
		this.KeepWithNextCheckBox.Checked = aXMLStyle.KeepWithNext;
		this.KeepTogetherCheckBox.Checked = aXMLStyle.KeepTogether;
	}
	
	internal void GetData(NjXMLStyleManagerUnit.TXMLParagraphStyle aXMLStyle)
	{
		aXMLStyle.StyleAlignment = this.AlignmentComboBox.ItemIndex;
		// Blank or non-numeric text, after trimming, keeps the style's previous value: " 5 " gives
		// 5, but "x" keeps the old indent.
		aXMLStyle.IndentFirstLine = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Vcl.Units.SysUtils.Trim(this.FirstLineIndentEdit.Text), aXMLStyle.IndentFirstLine);
		aXMLStyle.IndentLeft = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Vcl.Units.SysUtils.Trim(this.LeftIndentEdit.Text), aXMLStyle.IndentLeft);
		aXMLStyle.IndentRight = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Vcl.Units.SysUtils.Trim(this.RightIndentEdit.Text), aXMLStyle.IndentRight);
		aXMLStyle.IndentTop = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Vcl.Units.SysUtils.Trim(this.TopDistanceEdit.Text), aXMLStyle.IndentTop);
		aXMLStyle.IndentBottom = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Vcl.Units.SysUtils.Trim(this.BottomDistanceEdit.Text), aXMLStyle.IndentBottom);
		aXMLStyle.LineSpacing = (NjXMLStyleManagerUnit.TLineSpacing) this.LineSpaceComboBox.ItemIndex;
		// The free value is written only for lsFree and falls back to 100 when its text is empty
		// or not a number; other modes leave LineSpace as it was.
		if (aXMLStyle.LineSpacing == NjXMLStyleManagerUnit.TLineSpacing.lsFree)
		{
			aXMLStyle.LineSpace = Borland.Vcl.Units.SysUtils.StrToIntDef(Borland.Vcl.Units.SysUtils.Trim(this.FreeLineSpaceEdit.Text), 100);
		}
		aXMLStyle.KeepWithNext = this.KeepWithNextCheckBox.Checked;
		aXMLStyle.KeepTogether = this.KeepTogetherCheckBox.Checked;
	}
	public TNjXMLStyleParagraphForm(Component AOwner) : base(AOwner)
	{}
}
}
