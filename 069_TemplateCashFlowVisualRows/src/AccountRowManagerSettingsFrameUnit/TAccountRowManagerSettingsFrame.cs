/*
 * Lets the user edit the display settings of a visual row manager taken from a tree frame: value
 * scale, number of decimals, sign change, use and choice of the round row, and the year net
 * profit/loss row. Control event handlers write each change straight into the manager, and the
 * manager's notifications call GetValues to copy its state back into the controls. Init must be
 * called to connect the frame: it moves the observer registration to the new manager, loads the
 * values, applies the ShowOptions visibility and builds the round row caption. An idle handler
 * enables the two select buttons only while the tree's selected row is a data row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace AccountRowManagerSettingsFrameUnit {
	/// Unit AccountRowManagerSettingsFrameUnit
	public class TAccountRowManagerSettingsFrame : Borland.Vcl.TFrame {
		public Borland.Vcl.TPanel ValuePanel;
		public Borland.Vcl.TLabel ValueScaleLabel;
		public Borland.Vcl.TComboBox ValueScaleComboBox;
		public Borland.Vcl.TLabel NumberOfDecimalsLabel;
		public Borland.Vcl.TComboBox DecimalsComboBox;
		public Borland.Vcl.TCheckBox ChangeSignCheckBox;
		public Borland.Vcl.TPanel SelectPanel;
		public Borland.Vcl.TPanel RoundRowPanel;
		public LabeledLine.TLabeledLine LabeledLine1;
		public Borland.Vcl.TLabel RoundRowLabel;
		public Borland.Vcl.TButton SelectRoundRowButton;
		public Borland.Vcl.TPanel NetProfitPanel;
		public LabeledLine.TLabeledLine NetProfitLabeledLine;
		public Borland.Vcl.TLabel NetProfitLabel;
		public Borland.Vcl.TButton SelectNetProfitButton;
		public Borland.Vcl.TCheckBox UseRoundRowCheckBox;
		/// <summary>
		/// Source of both the selected row and the manager; set only by Init.
		/// </summary>
		internal AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame FAccountRowManagerTreeFrame;
		/// <summary>
		/// Manager being edited; null before Init, after Init(null), or after the manager sends
		/// vrmcDestroying, and every handler checks it before use.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRowManager FRowManager;
		/// <summary>
		/// Bit set of TShowOptions flags read by InitVisible.
		/// </summary>
		internal TShowOptions FShowOptions;
		/// <summary>
		/// Caption of LabeledLine1 captured in Init; InitRoundRowText always rebuilds the caption
		/// from this text, so repeated calls do not stack suffixes.
		/// </summary>
		internal string FRoundRowDefaultText;
		/// <summary>
		/// Created in the constructor with no owner, so this frame must free it in Destroy.
		/// </summary>
		internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;

		public void ChangeSignCheckBoxClick(System.Object Sender) {
			if (FRowManager != null) FRowManager.ChangeSign = ChangeSignCheckBox.Checked;
		}
		
		/// <summary>
		/// ItemIndex positions 0..2 must stay in the same order as the mapping in GetValues; any
		/// other index, such as -1 for no selection, leaves Decimals unchanged.
		/// </summary>
		public void DecimalsComboBoxChange(System.Object Sender) {
			if (FRowManager != null) {
				switch (DecimalsComboBox.ItemIndex) {
					case 0: FRowManager.Decimals = AccountRowManagerTypes.TDecimals.dNone; break;
					case 1: FRowManager.Decimals = AccountRowManagerTypes.TDecimals.dOne; break;
					case 2: FRowManager.Decimals = AccountRowManagerTypes.TDecimals.dTwo; break;
				}
			}
		}
		
		/// <summary>
		/// Same index order as GetValues: 0 = no scaling, 1 = thousands, 2 = millions; other
		/// indexes change nothing.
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
		/// Only a data row can be passed to the round row form; after the form closes the caption
		/// is rebuilt, because the chosen round rows may no longer be the same. With no tree frame
		/// or manager the click does nothing.
		/// </summary>
		public void SelectRoundRowButtonClick(System.Object Sender) {
			if (FAccountRowManagerTreeFrame != null && FRowManager != null) {
				CustomVisualRows.TCustomVisualRow Row = FAccountRowManagerTreeFrame.GetSelectedRow();
				if (Row != null) {
					if (Row is CustomVisualRows.TCustomVisualDataRow) {
						SelectRowManagerRoundRowFormUnit.TSelectRowManagerRoundRowForm.Execute(FRowManager.DataRowManager, (CustomVisualRows.TCustomVisualDataRow)(Row));
						InitRoundRowText();
					} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1901, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NotAIntervalRowSelectedForRoundRow._(), "", "");
				} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1900, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NoRowSelectedForRoundRow._(), "", "");
			}
		}
		
		public void SelectNetProfitButtonClick(System.Object Sender) {
			if (FAccountRowManagerTreeFrame != null && FRowManager != null) {
				CustomVisualRows.TCustomVisualRow Row = FAccountRowManagerTreeFrame.GetSelectedRow();
				if (Row != null) {
					if (Row is CustomVisualRows.TCustomVisualDataRow) {
						// The row is assigned only when the user answers Yes; the NetProfitLabel
						// text is not set here but by GetValues when a notification arrives.
						if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1911, SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_AskToSelectYearNetProfitLossRowRow._(), new Object[] { Row.Caption }), CYVEVIAMessagesUnit.TAskMsgBtn.abYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.aYes) FRowManager.DataRowManager.YearNetProfitLossRow = ((CustomVisualRows.TCustomVisualDataRow)(Row)).DataRow;
					} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1912, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NotAIntervalRowSelectedForYearNetProfitLossRow._(), "", "");
				} else CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1913, AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_NoRowSelectedForYearNetProfitLossRow._(), "", "");
			}
		}
		
		/// <summary>
		/// Runs on every application idle pass. Example: with a group row selected, Enabled is
		/// false and both buttons are disabled; with a data row selected and UseRoundRowCheckBox
		/// cleared, only SelectNetProfitButton is enabled.
		/// </summary>
		public void ApplicationEventsIdle(System.Object Sender, ref System.Boolean Done) {
			bool Enabled;
			if (FAccountRowManagerTreeFrame != null && FRowManager != null) Enabled = FAccountRowManagerTreeFrame.GetSelectedRow() != null && FAccountRowManagerTreeFrame.GetSelectedRow() is CustomVisualRows.TCustomVisualDataRow; else Enabled = false;
			SelectRoundRowButton.Enabled = Enabled && UseRoundRowCheckBox.Checked;
			SelectNetProfitButton.Enabled = Enabled;
		}
		
		public void UseRoundRowCheckBoxClick(System.Object Sender) {
			// The flag lives on the DataRowManager, not on the visual manager itself.
			if (FRowManager != null) FRowManager.DataRowManager.UseRoundRow = UseRoundRowCheckBox.Checked;
		}
		
		/// <summary>
		/// Four commands just reload all controls; vrmcDestroying unregisters and clears
		/// FRowManager so later events and Destroy skip the dying manager. Any other command is
		/// ignored.
		/// </summary>
		internal void RowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData) {
			switch (aCommand) {
				case CustomVisualRows.TVisualRowManagerCommand.vrmcLanguageChanged: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcUpdateAll: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcRoundRowChanged: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcYearNetProfitLossRowChanged: GetValues(); break;
				case CustomVisualRows.TVisualRowManagerCommand.vrmcDestroying: FRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification)); FRowManager = null; break;
			}
		}
		
		/// <summary>
		/// Copies manager state into the controls; a value outside the three known cases leaves the
		/// combo box index as it was.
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
				// The count check keeps get_RoundRow(0) from being called on an empty list; only
				// the first round row's caption is shown, and the label is blank when there is
				// none.
				if (FRowManager.RoundRowCount > 0 && FRowManager.get_RoundRow(0) != null) RoundRowLabel.Caption = FRowManager.get_RoundRow(0).Caption; else RoundRowLabel.Caption = "";
				if (FRowManager.YearNetProfitLossRow != null) NetProfitLabel.Caption = FRowManager.YearNetProfitLossRow.Caption; else NetProfitLabel.Caption = "";
			}
		}
		
		/// <summary>
		/// Each value control follows its own flag, and ValuePanel shows when at least one of the
		/// three value flags is set. Example: options soDecimals | soRoundRow (2 + 8 = 10) show the
		/// decimals label and combo box, hide value scale and change sign, and show ValuePanel and
		/// RoundRowPanel while hiding NetProfitPanel.
		/// </summary>
		internal void InitVisible() {
			ValueScaleLabel.Visible = (FShowOptions & TShowOptions.soValueScale) != 0;
			ValueScaleComboBox.Visible = (FShowOptions & TShowOptions.soValueScale) != 0;
			NumberOfDecimalsLabel.Visible = (FShowOptions & TShowOptions.soDecimals) != 0;
			DecimalsComboBox.Visible = (FShowOptions & TShowOptions.soDecimals) != 0;
			ChangeSignCheckBox.Visible = (FShowOptions & TShowOptions.soChangeSign) != 0;
			ValuePanel.Visible = (FShowOptions & TShowOptions.soValueScale) != 0 || (FShowOptions & TShowOptions.soDecimals) != 0 || (FShowOptions & TShowOptions.soChangeSign) != 0;
			// All visible value controls are placed at the top edge of the panel.
			if (ValuePanel.Visible) {
				ChangeSignCheckBox.Top = 0;
				DecimalsComboBox.Top = 0;
				NumberOfDecimalsLabel.Top = 0;
				ValueScaleComboBox.Top = 0;
				ValueScaleLabel.Top = 0;
			}
			RoundRowPanel.Visible = (FShowOptions & TShowOptions.soRoundRow) != 0;
			// Without a manager the panel follows the flag alone; with one it also needs
			// UseYearNetProfitLossRow on the data row manager.
			NetProfitPanel.Visible = (FShowOptions & TShowOptions.soNetProfit) != 0 && (FRowManager == null || FRowManager.DataRowManager.UseYearNetProfitLossRow);
		}
		
		/// <summary>
		/// At design time only the value is stored and control visibility is left untouched; at run
		/// time it is applied at once.
		/// </summary>
		internal void SetShowOptions([System.Runtime.InteropServices.In()] TShowOptions Value) {
			FShowOptions = Value;
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0) InitVisible();
		}
		
		/// <summary>
		/// When the data row manager reports that the round rows are not the same, the last
		/// character of the default caption is dropped and the closing balance text is appended in
		/// parentheses with a colon. Example: a default caption "Round row:" becomes "Round row ("
		/// + that text + "):". An empty or null default gets only the suffix.
		/// </summary>
		internal void InitRoundRowText() {
			string Text = FRoundRowDefaultText;
			if (FRowManager != null && !FRowManager.DataRowManager.SameRoundRow) {
				if (Text != null && Text.Length > 0) Text = Text.Remove(Text.Length - 1);
				Text += " (" + AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_ClosingBalanceStr._() + "):"; /* Ingående balans/utgående balans */
			}
			LabeledLine1.Caption = Text;
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The observer is removed first so the manager
		/// cannot call back into the frame after it is freed; FreeAndNil needs a ref object, so the
		/// field is passed through a temporary and the cleared value is written back.
		/// </summary>
		public override void Destroy() {
			if (!Disposed_) {
				if (FRowManager != null) {
					FRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification));
					FRowManager = null;
				}
				object tmpObject0 = ApplicationEvents;
				SysUtils.FreeAndNil(ref tmpObject0);
				ApplicationEvents = ((CSharpApplicationEventsUnit.TCSharpApplicationEvents)(tmpObject0));
				base.Destroy();
				Disposed_ = true;
			}
		} 
		
		/// <summary>
		/// Hooks the idle event at construction, so button enabling runs even before Init and then
		/// falls back to disabled.
		/// </summary>
		public TAccountRowManagerSettingsFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
			ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
			ApplicationEvents.OnIdle += this.ApplicationEventsIdle;
		} 
		
		/// <summary>
		/// Order matters: the default caption is captured before InitRoundRowText changes it, the
		/// old manager's observer is removed before the field is replaced, and values and
		/// visibility are loaded before the new registration. Passing null disconnects the frame
		/// and clears FRowManager.
		/// </summary>
		public void Init(AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame aAccountRowManagerTreeFrame) {
			FRoundRowDefaultText = LabeledLine1.Caption;
			if (FRowManager != null) FRowManager.RemoveObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification));
			FAccountRowManagerTreeFrame = aAccountRowManagerTreeFrame;
			if (FAccountRowManagerTreeFrame != null) FRowManager = FAccountRowManagerTreeFrame.VisualRowManager; else FRowManager = null;
			GetValues();
			InitVisible();
			if (FRowManager != null) FRowManager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(this.RowManagerNotification));
			InitRoundRowText();
		} 
		
		/// <summary>
		/// Flag values are 1 shifted left by the ordinal of the matching TShowOption (soValueScale
		/// 0 → 1, soNetProfit 4 → 16), so options combine with |; five flags fit in a byte.
		/// </summary>
		[Borland.Delphi.TSetElementType(typeof(TShowOption))]
		[Serializable]
		[Flags()]
		public enum TShowOptions : byte {
			soValueScale = 1,
			soDecimals = 2,
			soChangeSign = 4,
			soRoundRow = 8,
			soNetProfit = 16
		}
		
		/// <summary>
		/// Ordinal element type named by the TSetElementType attribute on TShowOptions; it is not
		/// read in this class.
		/// </summary>
		public enum TShowOption : byte {
			soValueScale,
			soDecimals,
			soChangeSign,
			soRoundRow,
			soNetProfit
		}
		
		/// <summary>
		/// Setting the property goes through SetShowOptions so run-time changes update visibility
		/// at once; it is hidden from the property browser.
		/// </summary>
		[Browsable(false)]
		public TShowOptions ShowOptions {
			get { return FShowOptions; }
			[param: System.Runtime.InteropServices.In()]
			set { SetShowOptions(value); }
		}
	} /* TAccountRowManagerSettingsFrame */
	
} /* AccountRowManagerSettingsFrameUnit */
