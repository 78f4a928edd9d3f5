/*
 * Edits a page's paper size, orientation and four margins, all in centimetres, for a
 * TTreeNodePageSettingsData node. Init copies the node's values into the controls and clears the
 * change flag, and the control handlers set that flag. SaveData writes the controls back through
 * the reference stored by Init, so Init must run first. The list of paper sizes comes from a
 * TPageSizes instance that the frame creates in its constructor and frees in Destroy.
 */
#region Using directives
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using DocumentGeneratorUtilsUnit;
using TreeNodePageSettingsDataUnit;
#endregion

namespace DGDPageSettingsFrameUnit
{
	public partial class TDGDPageSettingsFrame : TFrame
	{
		public TGroupBox GroupBox1;
		public TGroupBox GroupBox2;
		public TLabel TopMarginLabel;
		public TLabel BottomMarginLabel;
		public TLabel LeftMarginLabel;
		public TLabel RightMarginLabel;
		public TEdit TopMarginEdit;
		public TEdit BottomMarginEdit;
		public TEdit LeftMarginEdit;
		public TEdit RightMarginEdit;
		public TComboBox PageSizeComboBox;
		public TRadioButton PortraitRadioButtion;
		public TRadioButton LandscapeRadioButton;
		public TLabel FormatLabel;
		internal TTreeNodePageSettingsData FNodeData;
		internal bool FAnythingChanged;
		internal TPageSizes FPageSizes;		
		/// <summary>
		/// Marks the frame as edited, then passes the sender to the shared decimal-field leave
		/// handler.
		/// </summary>
		public void FieldChanged(Object Sender)
		{
			FAnythingChanged = true;
			TDecimalEditField.OnLeaveDecimalEditField(Sender);
		}
		
		/// <summary>
		/// Key filtering for the numeric edits is delegated to the shared decimal-field helper,
		/// which may change or clear Key.
		/// </summary>
		public void PageHeightEditKeyPress(Object Sender, ref char Key)
		{
			TDecimalEditField.OnKeyPressdecimalEditField(Sender, ref Key);
		}
		
		public TDGDPageSettingsFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FPageSizes = new TPageSizes();
			// The combo box is filled in the constructor, so index 0 is valid before Init picks
			// the real entry.
			FPageSizes.GetCaptions(PageSizeComboBox.Items);
			PageSizeComboBox.ItemIndex = 0;
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FPageSizes.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void Init(TTreeNodePageSettingsData NodeData)
		{
			FNodeData = NodeData;
			PageSizeComboBox.ItemIndex = FPageSizes.GetIndex(FNodeData.PageWidthAsCM, FNodeData.PageHeightAsCM);
			// Orientation comes from which side is longer: a width of 29.7 and a height of 21
			// checks Landscape, while equal sides count as Portrait.
			LandscapeRadioButton.Checked = (FNodeData.PageWidthAsCM > FNodeData.PageHeightAsCM);
			PortraitRadioButtion.Checked = !(FNodeData.PageWidthAsCM > FNodeData.PageHeightAsCM);
			TopMarginEdit.Text = SysUtils.FloatToStr(FNodeData.TopMarginAsCM);
			BottomMarginEdit.Text = SysUtils.FloatToStr(FNodeData.BottomMarginAsCM);
			LeftMarginEdit.Text = SysUtils.FloatToStr(FNodeData.LeftMarginAsCM);
			RightMarginEdit.Text = SysUtils.FloatToStr(FNodeData.RightMarginAsCM);
			// The flag is cleared after the controls are loaded, so the values just read from the
			// node start out as unchanged.
			FAnythingChanged = false;
		}
		
		public void SaveData()
		{
			if (PortraitRadioButtion.Checked)
			{
				FNodeData.PageWidthAsCM = FPageSizes.GetWidth(PageSizeComboBox.ItemIndex);
				FNodeData.PageHeightAsCM = FPageSizes.GetHeight(PageSizeComboBox.ItemIndex);
			}
			else
			{
				// Landscape stores the list entry turned sideways: an entry 21 wide and 29.7 high
				// is saved as width 29.7 and height 21.
				FNodeData.PageHeightAsCM = FPageSizes.GetWidth(PageSizeComboBox.ItemIndex);
				FNodeData.PageWidthAsCM = FPageSizes.GetHeight(PageSizeComboBox.ItemIndex);
			}
			// StrToFloat raises on text it cannot parse. Because the page size is assigned first,
			// a failure here leaves the node with the new size but the old margins.
			FNodeData.TopMarginAsCM = SysUtils.StrToFloat(TopMarginEdit.Text);
			FNodeData.BottomMarginAsCM = SysUtils.StrToFloat(BottomMarginEdit.Text);
			FNodeData.LeftMarginAsCM = SysUtils.StrToFloat(LeftMarginEdit.Text);
			FNodeData.RightMarginAsCM = SysUtils.StrToFloat(RightMarginEdit.Text);
		}
		
		/// <summary>
		/// The setter is public so that a containing frame can reset the flag after it saves.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool AnythingChanged
		{
			get
			{
				return FAnythingChanged;
			}
			set
			{
				FAnythingChanged = value;
			}
		}
	}
}
