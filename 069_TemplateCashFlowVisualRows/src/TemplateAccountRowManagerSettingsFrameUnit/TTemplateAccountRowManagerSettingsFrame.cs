/*
 * Provides the same settings editing for a row manager as a fixed-layout frame, without show
 * options, an idle handler or an application events object. Init takes the manager from the tree
 * frame, loads the controls through GetValues and then registers for notifications. Handlers write
 * changes into the manager, and UpdateAll, RoundRowChanged, YearNetProfitLossRowChanged and
 * LanguageChanged notifications reload the controls. The net profit controls are shown or hidden
 * inside GetValues, following UseYearNetProfitLossRow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace TemplateAccountRowManagerSettingsFrameUnit {
	/// Unit TemplateAccountRowManagerSettingsFrameUnit
	public class TTemplateAccountRowManagerSettingsFrame : Borland.Vcl.TFrame {
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TLabel RoundRowLabel;
		public Borland.Vcl.TButton SelectRoundRowButton;
		public Borland.Vcl.TComboBox ValueScaleComboBox;
		public Borland.Vcl.TLabel NumberOfDecimalsLabel;
		public Borland.Vcl.TComboBox DecimalsComboBox;
		public Borland.Vcl.TCheckBox ChangeSignCheckBox;
		public Borland.Vcl.TLabel NetProfitLabel;
		public Borland.Vcl.TButton SelectNetProfitButton;
		public Borland.Vcl.TLabel NetProfitCaptionLabel;
		public Borland.Vcl.TCheckBox UseRoundRowCheckBox;
		/// <summary>
		/// Source of the selected row and the manager; set only by Init.
		/// </summary>
		internal AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame FAccountRowManagerTreeFrame;
		/// <summary>
		/// Null until Init connects a tree frame; the handlers check it before use.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRowManager FRowManager;

		public void ChangeSignCheckBoxClick(System.Object Sender) {
			if (FRowManager != null) FRowManager.ChangeSign = ChangeSignCheckBox.Checked;
		}
		
		public void DecimalsComboBoxChange(System.Object Sender) {
			if (FRowManager != null) {
				// Positions 0..2 must match the order GetValues uses; any other index changes
				// nothing.
				switch (DecimalsComboBox.ItemIndex) {
					case 0: FRowManager.Decimals = AccountRowManagerTypes.TDecimals.dNone; break;
					case 1: FRowManager.Decimals = AccountRowManagerTypes.TDecimals.dOne; break;
					case 2: FRowManager.Decimals = AccountRowManagerTypes.TDecimals.dTwo; break;
				}
			}
		}
		
		/// <summary>
		/// 0 = no scaling, 1 = thousands, 2 = millions, matching GetValues.
		/// </summary>
		public void ValueScaleComboBoxChange(System.Object Sender) {
			if (FRowManager != null) {
				switch (ValueScaleComboBox.ItemIndex) {
					case 0: FRowManager.ValueScale = AccountRowManagerTypes.TValueScale.vsNothing; break;
					case 1: FRowManager.ValueScale = AccountRowManagerTypes.TValueScale.vsThousend; break;
					case 2: FRowManager.ValueScale = AccountRowManagerTypes.TValueScale.vsMillion; break;
				}
			}
		}
		
		/// <summary>
		/// Buttons here are never disabled, so an empty selection or a non-data row produces an
		/// error message instead. No caption is rebuilt after the form closes; RoundRowLabel
		/// changes only through a notification.
		/// </summary>
		public void SelectRoundRowButtonClick(System.Object Sender) {
			if (FAccountRowManagerTreeFrame != null && FRowManager != null) {
				CustomVisualRows.TCustomVisualRow Row = FAccountRowManagerTreeFrame.GetSelectedRow();
				if (Row != null) {
					if (Row is CustomVisualRows.TCustomVisualDataRow) SelectRowManagerRoundRowFormUnit.TSelectRowManagerRoundRowForm.Execute(FRowManager.DataRowManager, (CustomVisualRows.TCustomVisualDataRow)(Row));
					else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1905, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NotAIntervalRowSelectedForRoundRow._(), "", "");
				} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1906, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NoRowSelectedForRoundRow._(), "", "");
			}
		}
		
		public void SelectNetProfitButtonClick(System.Object Sender) {
			if (FAccountRowManagerTreeFrame != null && FRowManager != null) {
				CustomVisualRows.TCustomVisualRow Row = FAccountRowManagerTreeFrame.GetSelectedRow();
				if (Row != null) {
					if (Row is CustomVisualRows.TCustomVisualDataRow) {
						// The row is stored only on a Yes answer; the label text is refreshed by
						// GetValues on a later notification.
						if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1914, SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_AskToSelectYearNetProfitLossRowRow._(), new Object[] { Row.Caption }), CYVEVIAMessagesUnit.TAskMsgBtn.abYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.aYes) FRowManager.DataRowManager.YearNetProfitLossRow = ((CustomVisualRows.TCustomVisualDataRow)(Row)).DataRow;
					} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1915, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NotAIntervalRowSelectedForYearNetProfitLossRow._(), "", "");
				} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1916, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NoRowSelectedForYearNetProfitLossRow._(), "", "");
			}
		}
		
		/// <summary>
		/// Writes the flag on the DataRowManager; the checkbox is set back from it in GetValues.
		/// </summary>
		public void UseRoundRowCheckBoxClick(System.Object Sender) {
			if (FRowManager != null) FRowManager.DataRowManager.UseRoundRow = UseRoundRowCheckBox.Checked;
		}
		
		/// <summary>
		/// Four commands reload the controls; every other command, vrmcDestroying included, is
		/// ignored, so FRowManager is cleared only by Init or Destroy.
		/// </summary>
		internal void RowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData) {
			switch (aCommand) {
				case CustomVisualRows.TVisualRowManagerCommand.vrmcUpdateAll: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcRoundRowChanged: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcYearNetProfitLossRowChanged: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcLanguageChanged: GetValues(); break;
			}
		}
		
		/// <summary>
		/// Copies manager state into the controls, leaving a combo box index as it was when a value
		/// matches none of the three cases.
		/// </summary>
		internal void GetValues() {
			if (FRowManager != null) {
				switch (FRowManager.ValueScale) {
					case AccountRowManagerTypes.TValueScale.vsNothing: ValueScaleComboBox.ItemIndex = 0; break;
					case AccountRowManagerTypes.TValueScale.vsThousend: ValueScaleComboBox.ItemIndex = 1; break;
					case AccountRowManagerTypes.TValueScale.vsMillion: ValueScaleComboBox.ItemIndex = 2; break;
				}
				switch (FRowManager.Decimals) {
					case AccountRowManagerTypes.TDecimals.dNone: DecimalsComboBox.ItemIndex = 0; break;
					case AccountRowManagerTypes.TDecimals.dOne: DecimalsComboBox.ItemIndex = 1; break;
					case AccountRowManagerTypes.TDecimals.dTwo: DecimalsComboBox.ItemIndex = 2; break;
				}
				ChangeSignCheckBox.Checked = FRowManager.ChangeSign;
				UseRoundRowCheckBox.Checked = FRowManager.DataRowManager.UseRoundRow;
				// Shows the first round row's caption, or a blank label when it is null.
				if (FRowManager.get_RoundRow(0) != null) RoundRowLabel.Caption = FRowManager.get_RoundRow(0).Caption; else RoundRowLabel.Caption = "";
				// The caption label, value label and select button are shown or hidden together,
				// following UseYearNetProfitLossRow.
				NetProfitCaptionLabel.Visible = FRowManager.DataRowManager.UseYearNetProfitLossRow;
				NetProfitLabel.Visible = FRowManager.DataRowManager.UseYearNetProfitLossRow;
				SelectNetProfitButton.Visible = FRowManager.DataRowManager.UseYearNetProfitLossRow;
				if (FRowManager.YearNetProfitLossRow != null) NetProfitLabel.Caption = FRowManager.YearNetProfitLossRow.Caption; else NetProfitLabel.Caption = "";
			}
		}


		/// <summary>
		/// Disposed_ makes repeated calls do nothing; the observer is removed before the base
		/// destroy so the manager stops calling into this frame.
		/// </summary>
		public override void Destroy() {
			if (!Disposed_) {
				if (FRowManager != null) {
					FRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification));
					FRowManager = null;
				}
				base.Destroy();
				Disposed_ = true;
			}
		} 
		
		/// <summary>
		/// The old registration is removed before switching, and values are loaded before the new
		/// one is added; passing null disconnects the frame.
		/// </summary>
		public void Init(AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame aAccountRowManagerTreeFrame) {
			if (FRowManager != null) FRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification));
			FAccountRowManagerTreeFrame = aAccountRowManagerTreeFrame;
			if (FAccountRowManagerTreeFrame != null) FRowManager = FAccountRowManagerTreeFrame.VisualRowManager; else FRowManager = null;
			GetValues();
			if (FRowManager != null) FRowManager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification));
		} 

        /// <summary>
        /// Does nothing beyond the base constructor; the frame stays disconnected until Init.
        /// </summary>
        public TTemplateAccountRowManagerSettingsFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		} 
		
	} /* TTemplateAccountRowManagerSettingsFrame */
	
} /* TemplateAccountRowManagerSettingsFrameUnit */
