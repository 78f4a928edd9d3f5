/*
 * Shows a modal options dialog that loads the options singleton, the connection and checkout
 * state, and settings-file values into controls, then writes them back when the user presses OK.
 * Execute is the entry point: it builds the form, fills the controls, selects the first path row
 * and calls ShowModal. During ShowModal, FormShow derives the dependent enabled states and the
 * layout from what Execute loaded. FReadingTigerOptions and FUpdatingAllowNetwork mute click
 * handlers while code sets controls, so loading values raises no warnings and writes no files. The
 * width limits recorded in FormShow drive the resize constraints, and the path-row captions serve
 * as keys when the paths are saved.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace OptionFormUnit
{
	[Borland.Delphi.TUnitName("OptionFormUnit")]
	public class TOptionsForm : TForm
	{
		/// <summary>
		/// Runs once when the form is created. It opens the dialog on the common tab, whichever tab
		/// was active at design time.
		/// </summary>
		public void FormCreate(object Sender)
		{
			OptionPageControl.ActivePage = CommonTabSheet;
		}
		/// <summary>
		/// Key code 112 with an empty shift state calls the same handler as the Help button. If any
		/// modifier is held, nothing happens here.
		/// </summary>
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Shift == 0 means no Shift, Ctrl or Alt is held.
			if (Key == 112 && Shift == 0)
				HelpButtonClick(Sender);
		}
		public void FormShow(object Sender)
		{
			// The simple-checkout radio buttons and the user-name controls are shown only when the
			// application reports simple checkout in use. Otherwise they stay hidden for the whole
			// session of the dialog.
			UseNetworkChechOutRadioButton.Visible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseSimpleCheckOut();
			NetworkCheckOutRadioButton.Visible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseSimpleCheckOut();
			LocalCheckOutRadioButton.Visible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseSimpleCheckOut();
			SimpleCheckoutUserNameLabel.Visible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseSimpleCheckOut();
			SimpleCheckoutUserNameEdit.Visible = AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseSimpleCheckOut();
			// FormShow runs inside ShowModal, after Execute has set the checkboxes. Each dependent
			// control therefore starts with an enabled state that matches the loaded value; later
			// the click handlers keep it in step.
			AskBeforeCheckForUpdatesAtStartupCheckBox.Enabled = CheckForUpdatesAtStartupCheckBox.Checked;
			NumberOfLatestFilesEdit.Enabled = ShowLatestFilesCheckBox.Checked;
			NumberOfLatestFilesUpDown.Enabled = NumberOfLatestFilesEdit.Enabled;
			MakeAutoSaveTimeEdit.Enabled = MakeAutoSaveCheckBox.Checked;
			MakeAutoSaveTimeUpDown.Enabled = MakeAutoSaveTimeEdit.Enabled;
			// In demo mode both update-check boxes are disabled whatever their loaded state. This
			// step comes after the enable step above so that it overrides it.
			if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DemoActive)
			{
				CheckForUpdatesAtStartupCheckBox.Enabled = false;
				AskBeforeCheckForUpdatesAtStartupCheckBox.Enabled = false;
			}
			// On an NT platform of major version 6 or later, the paths list view grows by 30
			// pixels and the three buttons under it move down by the same amount, so they stay
			// aligned on one row.
			if (NT60Up())
			{
				const int Diff = 30;
				PathsListView.Height += Diff;
				EditPathButton.Top += Diff;
				MakeDialogWiderButton.Top = EditPathButton.Top;
				GiveDialogNormalWidthButton.Top = EditPathButton.Top;
			}
			// Places the status bar and the two resize-grip panels at the bottom-right corner of
			// the client area. The first panel sits 12 pixels above the bottom edge and the second
			// 12 pixels left of the right edge.
			ResizeSymbolStatusBar.Left = ClientWidth - ResizeSymbolStatusBar.Width;
			ResizeSymbolStatusBar.Top = ClientHeight - ResizeSymbolStatusBar.Height;
			ResizeSymbolPanel.Left = ClientWidth - ResizeSymbolPanel.Width;
			ResizeSymbolPanel.Top = ClientHeight - ResizeSymbolPanel.Height - 12;
			ResizeSymbolPanel2.Left = ClientWidth - ResizeSymbolPanel2.Width - 12;
			ResizeSymbolPanel2.Top = ClientHeight - ResizeSymbolPanel2.Height;
			// The size at first show becomes the fixed height and the minimum width that
			// FormConstrainedResize, FormResize, OptionPageControlChanging and
			// GiveDialogNormalWidthButtonClick all read. Because it is taken after the layout
			// steps above, those steps are part of the baseline.
			FMaxAndMinHeight = Height;
			FMinWidth = Width;
			// Above 96 DPI, each checkbox is sized to fit its caption, and the edit, up-down and
			// label beside it are laid out again in sequence. Each value in design pixels is
			// scaled by PixelsPerInch / 96 and rounded.
			if (Forms.Screen.PixelsPerInch > 96)
			{
				const double CheckBoxesGap = 5.0;
				// A control canvas attached to each checkbox in turn measures the caption text in
				// that checkbox's own font. The finally block frees the canvas even if layout
				// throws.
				TControlCanvas CheckBoxCanvas = new TControlCanvas();
				try
				{
					CheckBoxCanvas.Control = ShowLatestFilesCheckBox;
					// Width is the scaled check-mark size, plus 4 scaled pixels, plus the caption
					// width. At 120 DPI a 13-pixel metric gives Round(16.25) = 16, and 4 gives 5,
					// so the width is 21 plus the text width.
					ShowLatestFilesCheckBox.Width = (int)System.Math.Round(Windows.GetSystemMetrics(Windows.SM_CXMENUCHECK) / 96.0 * Forms.Screen.PixelsPerInch) + (int)System.Math.Round(4.0 / 96.0 * Forms.Screen.PixelsPerInch) + CheckBoxCanvas.TextWidth(ShowLatestFilesCheckBox.Caption);
					// Each follower control is placed after its predecessor with a 5-pixel design
					// gap. At 120 DPI, 5 / 96 * 120 = 6.25 rounds to 6 pixels.
					NumberOfLatestFilesEdit.Left = ShowLatestFilesCheckBox.Left + ShowLatestFilesCheckBox.Width + (int)System.Math.Round(CheckBoxesGap / 96.0 * Forms.Screen.PixelsPerInch);
					NumberOfLatestFilesUpDown.Left = NumberOfLatestFilesEdit.Left + NumberOfLatestFilesEdit.Width;
					ShowLatestFilesLabel.Left = NumberOfLatestFilesUpDown.Left + NumberOfLatestFilesUpDown.Width + (int)System.Math.Round(CheckBoxesGap / 96.0 * Forms.Screen.PixelsPerInch);
					// The update-timer row gets the same gap chaining, but it is anchored on
					// Label1 instead of a checkbox, so that label keeps its design width.
					UpdateTimerEdit.Left = Label1.Left + Label1.Width + (int)System.Math.Round(CheckBoxesGap / 96.0 * Forms.Screen.PixelsPerInch);
					UpdateTimerUpDown.Left = UpdateTimerEdit.Left + UpdateTimerEdit.Width;
					Label2.Left = UpdateTimerUpDown.Left + UpdateTimerUpDown.Width + (int)System.Math.Round(CheckBoxesGap / 96.0 * Forms.Screen.PixelsPerInch);
					CheckBoxCanvas.Control = MakeAutoSaveCheckBox;
					MakeAutoSaveCheckBox.Width = (int)System.Math.Round(Windows.GetSystemMetrics(Windows.SM_CXMENUCHECK) / 96.0 * Forms.Screen.PixelsPerInch) + (int)System.Math.Round(4.0 / 96.0 * Forms.Screen.PixelsPerInch) + CheckBoxCanvas.TextWidth(MakeAutoSaveCheckBox.Caption);
					MakeAutoSaveTimeEdit.Left = MakeAutoSaveCheckBox.Left + MakeAutoSaveCheckBox.Width + (int)System.Math.Round(CheckBoxesGap / 96.0 * Forms.Screen.PixelsPerInch);
					MakeAutoSaveTimeUpDown.Left = MakeAutoSaveTimeEdit.Left + MakeAutoSaveTimeEdit.Width;
					MakeAutoSaveLabel.Left = MakeAutoSaveTimeUpDown.Left + MakeAutoSaveTimeUpDown.Width + (int)System.Math.Round(CheckBoxesGap / 96.0 * Forms.Screen.PixelsPerInch);
				}
				finally
				{
					CheckBoxCanvas.Free();
				}
			}
		}
		/// <summary>
		/// Height is locked, because both minimum and maximum are FMaxAndMinHeight. Width can grow
		/// only on the paths tab, up to 1200. For example, with FMinWidth 600 the paths tab allows
		/// 600 to 1200, and every other tab is held at exactly 600.
		/// </summary>
		public void FormConstrainedResize(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
		{
			MinWidth = FMinWidth;
			MinHeight = FMaxAndMinHeight;
			MaxWidth = Borland.Vcl.Units.Math.IfThen(object.Equals(OptionPageControl.ActivePage, PathsTabSheet), 1200, FMinWidth);
			MaxHeight = FMaxAndMinHeight;
		}
		public void FormResize(object Sender)
		{
			// The widen button stays usable while the form is narrower than the 850 its click
			// handler aims for. The normal-width button is usable whenever the width differs from
			// the recorded minimum.
			MakeDialogWiderButton.Enabled = Width < 850;
			GiveDialogNormalWidthButton.Enabled = Width != FMinWidth;
		}
		/// <summary>
		/// Before the page changes, the form snaps back to its minimum width. Any tab other than
		/// paths would clamp it there anyway, because its maximum width equals FMinWidth.
		/// AllowChange is never cleared, so the change always goes ahead.
		/// </summary>
		public void OptionPageControlChanging(object Sender, ref bool AllowChange)
		{
			if (Width != FMinWidth)
				Width = FMinWidth;
		}
		public void PrintAccountSpecCheckBoxClick(object Sender)
		{
		}
		public void PrintPageBreakCheckBoxClick(object Sender)
		{
		}
		public void PrintGraphsCheckBoxClick(object Sender)
		{
		}
		public void HelpPrintCheckBoxClick(object Sender)
		{
		}
		/// <summary>
		/// Enabling auto-save with a zero interval fills in 15 as a starting value. A nonzero
		/// interval loaded from the options is kept as it is.
		/// </summary>
		public void MakeAutoSaveCheckBoxClick(object Sender)
		{
			MakeAutoSaveTimeEdit.Enabled = MakeAutoSaveCheckBox.Checked;
			MakeAutoSaveTimeUpDown.Enabled = MakeAutoSaveTimeEdit.Enabled;
			if (MakeAutoSaveTimeUpDown.Position == 0)
				MakeAutoSaveTimeUpDown.Position = 15;
		}
		/// <summary>
		/// Works like the auto-save handler. The count edit follows the checkbox, and a zero count
		/// is replaced with 5 so that checking the box never leaves an empty list size.
		/// </summary>
		public void ShowLatestFilesCheckBoxClick(object Sender)
		{
			NumberOfLatestFilesEdit.Enabled = ShowLatestFilesCheckBox.Checked;
			NumberOfLatestFilesUpDown.Enabled = NumberOfLatestFilesEdit.Enabled;
			if (NumberOfLatestFilesUpDown.Position == 0)
				NumberOfLatestFilesUpDown.Position = 5;
		}
		/// <summary>
		/// Only the common and paths tabs have a help topic. On any other tab this does nothing.
		/// </summary>
		public void HelpButtonClick(object Sender)
		{
			if (object.Equals(OptionPageControl.ActivePage, CommonTabSheet))
				HelpSystemUnit.THelpSystem.ShowHelp("OptionsCommon");
			else if (object.Equals(OptionPageControl.ActivePage, PathsTabSheet))
				HelpSystemUnit.THelpSystem.ShowHelp("OptionsPaths");
		}
		/// <summary>
		/// A double-click behaves like pressing Edit. It goes through the same selection and
		/// local-client checks.
		/// </summary>
		public void PathsListViewDblClick(object Sender)
		{
			EditPathButtonClick(Sender);
		}
		/// <summary>
		/// Records the caption of the item in each selection event. EditPathButtonClick compares it
		/// against the client-folder caption. Execute selects item 0 before showing the form, so
		/// this field is set before any edit can happen.
		/// </summary>
		public void PathsListViewSelectItem(object Sender, TListItem Item, bool Selected)
		{
			FPathsListViewsSelectedItemsCaption = Item.Caption;
		}
		/// <summary>
		/// Does nothing when no row is selected. Otherwise the client-folder row is blocked while
		/// the server state is local client, with message 856; any other row opens the path editor.
		/// </summary>
		public void EditPathButtonClick(object Sender)
		{
			if (PathsListView.Selected != null)
			{
				const string KlientString = "Klienter";
				if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState == tiTigerConnectionUnit.TServerState.ssClientLocal && string.CompareOrdinal(FPathsListViewsSelectedItemsCaption, KlientString) == 0)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgStop, 856, StringReplacement_856, "", "");
				}
				else
				{
					string PathName;
					// The stored path loses its trailing delimiter before it is shown for editing.
					// For example, a path ending in a backslash reaches the editor without it.
					PathName = SysUtils.ExcludeTrailingPathDelimiter(PathsListView.Selected.SubItems.get_Strings(0));
					// The list is updated only when the editor returns true, so a cancelled edit
					// leaves the row unchanged. Focus goes back to the list either way.
					if (EditPathDlgUnit.TChangePathForm.Execute(ref PathName, this, false, null))
						PathsListView.Selected.SubItems.set_Strings(0, PathName);
					PathsListView.SetFocus();
				}
			}
		}
		/// <summary>
		/// Sets the width to 850, or to the whole work area if that is narrower. If the form would
		/// then extend past the work area, it is shifted left. With an 800-pixel work area and Left
		/// 100, the width becomes 800 and Left becomes 0.
		/// </summary>
		public void MakeDialogWiderButtonClick(object Sender)
		{
			Width = Borland.Vcl.Units.Math.IfThen(Forms.Screen.WorkAreaWidth < 850, Forms.Screen.WorkAreaWidth, 850);
			if (Left + Width > Forms.Screen.WorkAreaWidth)
				Left = Forms.Screen.WorkAreaWidth - Width;
		}
		public void GiveDialogNormalWidthButtonClick(object Sender)
		{
			Width = FMinWidth;
		}
		public void KlientRadioButtonClick(object Sender)
		{
		}
		/// <summary>
		/// The "ask before" option only has meaning when checking at startup is on, so its enabled
		/// state mirrors that checkbox.
		/// </summary>
		public void CheckForUpdatesAtStartupCheckBoxClick(object Sender)
		{
			AskBeforeCheckForUpdatesAtStartupCheckBox.Enabled = CheckForUpdatesAtStartupCheckBox.Checked;
		}
		/// <summary>
		/// Skipped while SetKlientCheckboxes is setting radio buttons from code, because setting
		/// Checked on a VCL radio button raises its click. When an audit storage unit is open, the
		/// mode cannot change: message 849 appears and SetKlientCheckboxes puts the buttons back to
		/// the current state.
		/// </summary>
		public void NormalFileHandlingRadioButtonClick(object Sender)
		{
			if (!FReadingTigerOptions)
			{
				if (AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Count > 0)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgStop, 849, StringReplacement_849, "", "");
					SetKlientCheckboxes();
				}
				// The client sub-options are enabled only under the client-database mode, and the
				// checkout sub-options only under network checkout. Choosing network checkout also
				// preselects its network variant.
				ClientNetRadioButton.Enabled = UseClientDBRadioButton.Checked;
				ClientLocalRadioButton.Enabled = UseClientDBRadioButton.Checked;
				NetworkCheckOutRadioButton.Enabled = UseNetworkChechOutRadioButton.Checked;
				LocalCheckOutRadioButton.Enabled = UseNetworkChechOutRadioButton.Checked;
				SimpleCheckoutUserNameEdit.Enabled = UseNetworkChechOutRadioButton.Checked;
				if (UseNetworkChechOutRadioButton.Checked)
					NetworkCheckOutRadioButton.Checked = true;
			}
		}
		/// <summary>
		/// Same rule as NormalFileHandlingRadioButtonClick, with an extra Visible test. Clicks
		/// raised while Execute prepares the hidden form therefore never show the message.
		/// </summary>
		public void ClientRadioButtonClick(object Sender)
		{
			if (!FReadingTigerOptions && AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Count > 0 && Visible)
			{
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgStop, 849, StringReplacement_849, "", "");
				SetKlientCheckboxes();
			}
		}
		public void SimpleCheckOutStateRadioButtonClick(object Sender)
		{
			if (!FReadingTigerOptions && AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Count > 0 && Visible)
			{
                 CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgStop, 849, StringReplacement_849	, "", "");
				SetKlientCheckboxes();
			}
		}
		/// <summary>
		/// FUpdatingAllowNetwork blocks re-entry. If writing the setting fails, the checkbox is
		/// flipped back, and that flip raises this click again; the flag makes that second call do
		/// nothing. The finally block clears the flag even if the write throws.
		/// </summary>
		public void AllowNetworkCheckBoxClick(object Sender)
		{
			if (!FUpdatingAllowNetwork)
			{
				FUpdatingAllowNetwork = true;
				try
				{
					if (!UpdateAllowNetwork())
						AllowNetworkCheckBox.Checked = !AllowNetworkCheckBox.Checked;
				}
				finally
				{
					FUpdatingAllowNetwork = false;
				}
			}
		}
		public void NameYearRadioButtonClick(object Sender)
		{
		}
		public void NumYearRadioButtonClick(object Sender)
		{
		}
		public void NameNumYearRadioButtonClick(object Sender)
		{
		}
		public void PrintFooterCheckBoxClick(object Sender)
		{
		}
		public void YearConv_CheckListBoxClickCheck(object Sender)
		{
			// Copies every row's check mark into the TConvObj attached to that row, so the objects
			// always reflect the list as shown.
			for (int i = 0; i <= ((TCheckListBox)Sender).Count - 1; i++)
			{
				((TConvObj)((TCheckListBox)Sender).Items.get_Objects(i))
				   .ConvChecked = ((TCheckListBox)Sender).get_Checked(i);
			}
		}
		/// <summary>
		/// Shows the help text of the clicked row's TConvObj in the explanation memo, replacing
		/// whatever text was there before.
		/// </summary>
		public void YearConv_CheckListBoxClick(object Sender)
		{
			Explanation_Memo.Clear();
			Explanation_Memo.Text = ((TConvObj)((TCheckListBox)Sender).Items.get_Objects(((TCheckListBox)Sender).ItemIndex)).ConvHelpText;
		}
		public void MultYearTransferCheckBoxClick(object Sender)
		{
		}
		/// <summary>
		/// Writes the checkbox state as "1" or "0" under key IsNetworkActive in section "common" of
		/// the master settings file. UpdateFile flushes the change to disk. On success, message
		/// 1114 is shown and the method returns true. Any exception from opening, writing or
		/// flushing is caught; message 1115 is shown instead and the method returns false.
		/// </summary>
		internal bool UpdateAllowNetwork()
		{
			bool Result;
			try
			{
				TIniFile IniFile = new TIniFile(CYVEVIASettingsUnit.TMEPSettings.GetInstance().MasterFileName);
				try
				{
					if (AllowNetworkCheckBox.Checked)
						IniFile.WriteString("common", "IsNetworkActive", "1");
					else
						IniFile.WriteString("common", "IsNetworkActive", "0");
					IniFile.UpdateFile();
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgStop, 1114, StringReplacement_1114, "", "");
					Result = true;
				}
				finally
				{
					// Runs before the catch block, so the ini object is freed on both the success
					// path and the failure path.
					IniFile.Free();
				}
			}
			catch (Exception)
			{
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgStop, 1115, StringReplacement_1115, "", "");
				Result = false;
			}
			return Result;
		}
		/// <summary>
		/// Lists only the formats whose bit is set in the used-composers set, in enum order, and
		/// selects the one currently in the options. With bits 0 and 2 set and the current format
		/// at position 2, the box holds two items and ItemIndex becomes 1. If the current format is
		/// not among them, nothing is selected.
		/// </summary>
		internal void Fill_FileNameComposerComboBox()
		{
			FileNameComposerComboBox.Clear();
			FileNameComposerUnit.TFileNameFormat CurFileNameComposer = OptionsUnit.TOptions.GetInstance().GetFileNameComposer();
			FileNameComposerUnit.TFileNameFormats UsedFileNameComposers;
			UsedFileNameComposers = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.UsedFileNameComposers();
			for (FileNameComposerUnit.TFileNameFormat mLoop = FileNameComposerUnit.TFileNameFormat.fnfName_Year; mLoop <= FileNameComposerUnit.TFileNameFormat.fnfNum_Name; mLoop = mLoop + 1)
			{
				// The set is read as a byte bitmask, so this test relies on every format's
				// position being below 8.
				if (((byte)UsedFileNameComposers & (1 << (byte)mLoop)) != 0)
				{
					FileNameComposerComboBox.Items.Add(AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.FileNameComposerVisualName(mLoop));
					if (mLoop == CurFileNameComposer)
						FileNameComposerComboBox.ItemIndex = FileNameComposerComboBox.Items.Count - 1;
				}
			}
		}
		/// <summary>
		/// Reverses the mapping in Fill_FileNameComposerComboBox. It walks the same enum range with
		/// the same bit test and counts the listed items until the count equals ItemIndex. Both
		/// methods must iterate the same way for the index to map back to the right format.
		/// </summary>
		internal void GetInfoFrom_FileNameComposerComboBox()
		{
			int i;
			if (FileNameComposerComboBox.ItemIndex >= 0)
			{
				i = 0;
				FileNameComposerUnit.TFileNameFormats UsedFileNameComposers;
				UsedFileNameComposers = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.UsedFileNameComposers();
				for (FileNameComposerUnit.TFileNameFormat mLoop = FileNameComposerUnit.TFileNameFormat.fnfName_Year; mLoop <= FileNameComposerUnit.TFileNameFormat.fnfNum_Name; mLoop = mLoop + 1)
				{
					if (((byte)UsedFileNameComposers & (1 << (byte)mLoop)) != 0)
					{
						if (i == FileNameComposerComboBox.ItemIndex)
						{
							OptionsUnit.TOptions.GetInstance().SetFileNameComposer(mLoop);
							return;
						}
						i++;
					}
				}
			}
			// Reached when nothing is selected, or when the loop finds no match. In both cases the
			// application's default format is stored.
			OptionsUnit.TOptions.GetInstance().SetFileNameComposer(AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.DefaultFileNameComposer());
		}
		/// <summary>
		/// Builds one checklist row per conversion type whose bit is set in the conversion-ID set,
		/// read as a 16-bit mask. Each row carries a TConvObj holding the type, label, help text
		/// and the current check state from Opt.
		/// </summary>
		internal void FillYearConv_CheckListBox(OptionsUnit.TOptions Opt)
		{
			TConvObj ConvObj;
			int Index = 0;
			YearConv_CheckListBox.Clear();
			OptionsUnit.TConvTypes ConvIDs;
			ConvIDs = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDs();
			for (OptionsUnit.TConvType mLoop = OptionsUnit.TConvType.ctEmptSign; mLoop <= OptionsUnit.TConvType.ctAccountListSorting; mLoop = mLoop + 1)
			{
				if (((ushort)ConvIDs & (1 << (byte)mLoop)) != 0)
				{
					ConvObj = new TConvObj();
					ConvObj.ConvType = mLoop;
					ConvObj.ConvLabel = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDVisualLabel(mLoop);
					ConvObj.ConvHelpText = AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDVisualHelpText(mLoop);
					ConvObj.ConvChecked = Opt.GetYearConvTask(mLoop);
					YearConv_CheckListBox.AddItem(AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.ConversionIDVisualLabel(mLoop), ConvObj);
					// Index counts only the rows added, so it matches the position of the item
					// just appended. Its check mark is then set to the stored value.
					YearConv_CheckListBox.set_Checked(Index, ConvObj.ConvChecked);
					Index++;
				}
			}
		}
		/// <summary>
		/// Detaches OnChanging before base destruction, so OptionPageControlChanging, which sets
		/// Width, cannot run on a form that is being torn down. Disposed_ makes a repeated Destroy
		/// call do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				OptionPageControl.OnChanging = null;
				base.Destroy();
				Disposed_ = true;
			}
		}
		public TOptionsForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		/// <summary>
		/// The CreateNew-style constructor passes its arguments unchanged to the matching base
		/// constructor.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TOptionsForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a)
			: base(AOwner, Dummy, a)
		{
		}
		/// <summary>
		/// When a bureau setup is in use, the client-folder caption gets a suffix. Execute builds
		/// the caption and its save-time key from the same call, so the two always match.
		/// </summary>
		private static string GetKlientString()
		{
			if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
				return " (sparade lokalt)";
			else
				return "";
		}
		/// <summary>
		/// Asks the OS for its version. The structure's size field must be filled in before
		/// GetVersionEx accepts the structure. The result is true only for an NT-family platform
		/// with major version 6 or higher; if the call fails, the result is false.
		/// </summary>
		private static unsafe bool NT60Up()
		{
			bool NT60Up;
			_OSVERSIONINFO ErrorRec;
			ErrorRec = new _OSVERSIONINFO();
			ErrorRec.dwOSVersionInfoSize = (uint)sizeof(_OSVERSIONINFO);
			if (Windows.GetVersionEx(ref ErrorRec))
			{
				if (ErrorRec.dwPlatformId == Windows.VER_PLATFORM_WIN32_NT && ErrorRec.dwMajorVersion >= 6)
					NT60Up = true;
				else
					NT60Up = false;
			}
			else
				NT60Up = false;
			return NT60Up;
		}
		/// <summary>
		/// Forces the static constructor of the unit-level OptionFormUnit class to run before this
		/// form type is used.
		/// </summary>
		static TOptionsForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OptionFormUnit.Units.OptionFormUnit).TypeHandle);
		}
		public TButton CancelButton;
		public TButton OKButton;
		public TButton HelpButton;
		public TPageControl OptionPageControl;
		public TTabSheet CommonTabSheet;
		public TLabel ShowLatestFilesLabel;
		public TLabel MakeAutoSaveLabel;
		public TCheckBox MakeAutoSaveCheckBox;
		public TCheckBox ShowLatestFilesCheckBox;
		public TCheckBox MakeBackupAtSaveCheckBox;
		public TEdit MakeAutoSaveTimeEdit;
		public TUpDown MakeAutoSaveTimeUpDown;
		public TEdit NumberOfLatestFilesEdit;
		public TUpDown NumberOfLatestFilesUpDown;
		public TTabSheet PathsTabSheet;
		public TListView PathsListView;
		public TButton EditPathButton;
		public TButton MakeDialogWiderButton;
		public TButton GiveDialogNormalWidthButton;
		public TRadioButton SequennceRadioButton1;
		public TRadioButton SequennceRadioButton2;
		public TCheckBox ChangeFontCheckBox;
		public LabeledLine.TLabeledLine CommonOptionsLabeledLine;
		public LabeledLine.TLabeledLine SaveLabeledLine;
		public LabeledLine.TLabeledLine LabeledLine2;
		public TLabel Label10;
		public TLabel Label11;
		public LabeledLine.TLabeledLine LabeledLine6;
		public TCheckBox Color_CheckBox;
		public TLabel RubbishLabel;
		public TCheckBox ActivateRevContCheckBox1;
		public LabeledLine.TLabeledLine LabeledLine1;
		public TEdit UpdateTimerEdit;
		public TUpDown UpdateTimerUpDown;
		public TLabel Label1;
		public TLabel Label2;
		public TPanel InternetConnectionPanel;
		public InternetSettingsFrameUnit.TInternetSettingsFrame InternetSettingsFrame;
		public TTabSheet InternetTabSheet;
		public LabeledLine.TLabeledLine LabeledLine3;
		public TCheckBox CheckForUpdatesAtStartupCheckBox;
		public TCheckBox AskBeforeCheckForUpdatesAtStartupCheckBox;
		public TCheckBox ShowLargeToolbarCheckBox;
		public LabeledLine.TLabeledLine LabeledLine5;
		public TCheckBox HelpPrintCheckBox;
		public TCheckBox PrintGraphsCheckBox;
		public TCheckBox PrintPageBreakCheckBox;
		public TCheckBox PrintAccountSpecCheckBox;
		public TCheckBox IncludeHelpTextWorkpaper_CheckBox;
		public TPanel ClientPanel;
		public LabeledLine.TLabeledLine WayOfWorkingLabeledLine;
		public TPanel Panel1;
		public TRadioButton ClientNetRadioButton;
		public TRadioButton ClientLocalRadioButton;
		public TRadioButton NormalFileHandlingRadioButton;
		public TRadioButton UseClientDBRadioButton;
		public TRadioButton UseNetworkChechOutRadioButton;
		public TPanel Panel3;
		public TLabel SimpleCheckoutUserNameLabel;
		public TRadioButton NetworkCheckOutRadioButton;
		public TRadioButton LocalCheckOutRadioButton;
		public TEdit SimpleCheckoutUserNameEdit;
		public TStatusBar ResizeSymbolStatusBar;
		public TPanel ResizeSymbolPanel;
		public TPanel ResizeSymbolPanel2;
		public TCheckBox AllowNetworkCheckBox;
		public TTabSheet ConvertTabSheet;
		public TPanel ConvertPanel;
		public LabeledLine.TLabeledLine LabeledLine7;
		public TCheckBox LongFilenameCheckBox;
		public TCheckBox BackupCheckBox;
		public TLabel Label3;
		public TPanel Panel2;
		public TCheckBox PrintFooterCheckBox;
		public TComboBox FileNameComposerComboBox;
		public TCheckListBox YearConv_CheckListBox;
		public TMemo Explanation_Memo;
		public LabeledLine.TLabeledLine LabeledLine4;
		public TPanel TransferPanel;
		public TCheckBox MultYearTransferCheckBox;
		public LabeledLine.TLabeledLine LabeledLine8;
		/// <summary>
		/// True while SetKlientCheckboxes is setting radio buttons, so that the radio click
		/// handlers skip their checks.
		/// </summary>
		internal bool FReadingTigerOptions;
		/// <summary>
		/// Recorded in FormShow. The first field is both the minimum and the maximum height; the
		/// second is the minimum width, and the maximum width on every tab but paths.
		/// </summary>
		internal int FMaxAndMinHeight;
		internal int FMinWidth;
		internal string FPathsListViewsSelectedItemsCaption;
		/// <summary>
		/// True while code, not the user, changes AllowNetworkCheckBox, or while UpdateAllowNetwork
		/// is reverting it. In both cases the click handler skips the write.
		/// </summary>
		internal bool FUpdatingAllowNetwork;
		/// <summary>
		/// Set by Execute: true when the active storage unit is a bureau file or, with none open,
		/// when a bureau setup is used. Together with bureau use, it forces the backup-on-save
		/// option to on.
		/// </summary>
		internal bool Flag;
		public bool UseAccessLevelCheckBoxRecursive;
		private const string StringReplacement_1114 = "Förändringen kommer genomföras nästa gång Revision startas.";
		private const string StringReplacement_856 = "Du kan inte ändra denna sökväg när du arbetar lokalt med Klient.\r\n\r\nNär du arbetar lokalt med Klient så används mappen \"Utcheckade filer\" på skrivbordet.";
		/// <summary>
		/// The placeholder is filled with the bureau application name when a server-state change
		/// does not take effect.
		/// </summary>
		private const string StringReplacement_852 = "Det gick inte att ansluta %0:S.";
		private const string StringReplacement_849 = "Du får inte ha en revision öppen när du byter mellan att arbeta lokalt och i nätverk.";
		private const string StringReplacement_1115 = "Du må starte Revisjon som administrator for å kunne endre denne innstillingen.";
		/// <summary>
		/// Loads the current server state and checkout state into the working-mode radio buttons.
		/// The whole client panel is hidden and disabled when a bureau setup is used. The mode is
		/// normal for a local server with checkout off, network checkout for a local server with
		/// checkout on, and client database for any non-local server.
		/// </summary>
		public void SetKlientCheckboxes()
		{
			ClientPanel.Enabled = !tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed();
			ClientPanel.Visible = ClientPanel.Enabled;
			// Setting Checked below raises the radio click handlers. The flag makes them skip, and
			// the finally block clears it even if reading the state throws.
			FReadingTigerOptions = true;
			try
			{
				if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState == tiTigerConnectionUnit.TServerState.ssLocal && AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvOff)
					NormalFileHandlingRadioButton.Checked = true;
				else if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState == tiTigerConnectionUnit.TServerState.ssLocal && AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State != SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvOff)
					UseNetworkChechOutRadioButton.Checked = true;
				else if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState != tiTigerConnectionUnit.TServerState.ssLocal)
					UseClientDBRadioButton.Checked = true;
				ClientNetRadioButton.Enabled = UseClientDBRadioButton.Checked;
				ClientLocalRadioButton.Enabled = UseClientDBRadioButton.Checked;
				// Only the two client states select a sub-button. For any other state, both client
				// sub-buttons keep their previous check marks.
				switch (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState)
				{
					case tiTigerConnectionUnit.TServerState.ssClient :
						ClientNetRadioButton.Checked = true;
						break;
					case tiTigerConnectionUnit.TServerState.ssClientLocal :
						ClientLocalRadioButton.Checked = true;
						break;
				}
				// Each checkout sub-button is checked only when it matches the current checkout
				// state exactly. For the off state both are cleared. The saved user name is loaded
				// as well.
				NetworkCheckOutRadioButton.Checked = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvNetwork;
				NetworkCheckOutRadioButton.Enabled = UseNetworkChechOutRadioButton.Checked;
				LocalCheckOutRadioButton.Checked = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvLocal;
				LocalCheckOutRadioButton.Enabled = UseNetworkChechOutRadioButton.Checked;
				SimpleCheckoutUserNameEdit.Enabled = UseNetworkChechOutRadioButton.Checked;
				SimpleCheckoutUserNameEdit.Text = AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.UserName;
			}
			finally
			{
				FReadingTigerOptions = false;
			}
		}
		/// <summary>
		/// Turns the chosen radio buttons into a new server state and checkout state. It starts
		/// from local and off, and a mode with no sub-option checked keeps those defaults. Both
		/// states are applied, the checkout settings are written, and then the server state is
		/// checked to see whether it took effect.
		/// </summary>
		public void SetKlientEnvironment()
		{
			tiTigerConnectionUnit.TServerState NewServerState;
			SimpleCheckoutTypesUnit.TSimpleCheckoutState NewSimpleCheckoutState;
			NewServerState = tiTigerConnectionUnit.TServerState.ssLocal;
			NewSimpleCheckoutState = SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvOff;
			if (UseClientDBRadioButton.Checked)
			{
				if (ClientNetRadioButton.Checked)
					NewServerState = tiTigerConnectionUnit.TServerState.ssClient;
				else if (ClientLocalRadioButton.Checked)
					NewServerState = tiTigerConnectionUnit.TServerState.ssClientLocal;
			}
			else if (UseNetworkChechOutRadioButton.Checked)
			{
				// Row 0 is the client-folder path, because Execute adds that row first. When the
				// checkout paths overlap it, as judged by
				// CheckifNetworkAndLocalPathsPartOfEachOver, message 5408 is shown and checkout
				// stays off. The user name is still saved.
				if (AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.CheckifNetworkAndLocalPathsPartOfEachOver(PathsListView.Items[0].SubItems.get_Strings(0)))
				{
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgError
                        , 5408
                        , SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit.NetworkAndLocalPathsMayNotBePartOfEachOverMsg, "", "");
                    NewSimpleCheckoutState = SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvOff;
				}
				else if (NetworkCheckOutRadioButton.Checked)
					NewSimpleCheckoutState = SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvNetwork;
				else if (LocalCheckOutRadioButton.Checked)
					NewSimpleCheckoutState = SimpleCheckoutTypesUnit.TSimpleCheckoutState.scsvLocal;
				AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.UserName = SimpleCheckoutUserNameEdit.Text;
			}
			tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState = NewServerState;
			AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.State = NewSimpleCheckoutState;
			AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.WriteSettings();
			AuditAppUnit.Units.AuditAppUnit.AuditApp.SimpleCheckoutManager.NeededToCreateLocalDir();
			// If reading back the server state does not return the requested value, the change did
			// not take effect. Message 852 names the bureau application, and the stored server
			// state is reloaded. Only a successful change is written back with WriteServerState.
			if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState != NewServerState)
			{
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgError, 852, SysUtils.Format(StringReplacement_852, new object[] { tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName }), "", "");
				tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState = tiTigerUtilsUnit.TTigerUtils.ReadServerState();
			}
			else
				tiTigerUtilsUnit.TTigerUtils.WriteServerState(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState);
		}
		/// <summary>
		/// These two methods pass loading and saving through to the embedded internet-settings
		/// frame.
		/// </summary>
		public void LoadInternetSettings()
		{
			InternetSettingsFrame.LoadFrameSettings();
		}
		public void SaveInternetSettings()
		{
			InternetSettingsFrame.SaveFrameSettings();
		}
		/// <summary>
		/// Creates the form with no owner and loads every control. It returns true only when
		/// ShowModal ends with mrOk, after all values have been saved. The form is freed before
		/// returning in both outcomes.
		/// </summary>
		public static bool Execute()
		{
			TOptionsForm OptionsForm;
			bool Result;
			OptionsUnit.TOptions Options = OptionsUnit.TOptions.GetInstance();
			OptionsForm = new TOptionsForm(null);
			if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit != null)
				OptionsForm.Flag = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile;
			else
				OptionsForm.Flag = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed();
			OptionsForm.LoadInternetSettings();
			OptionsForm.CheckForUpdatesAtStartupCheckBox.Checked = OptionsUnit.TOptions.GetInstance().GetCheckForUpdatesAtStartUp();
			// Runs while the form is still hidden. Its radio changes are muted by
			// FReadingTigerOptions, and the Visible test in the other radio handlers gives extra
			// cover.
			OptionsForm.SetKlientCheckboxes();
			// The flag stops the initial Checked assignment from running
			// AllowNetworkCheckBoxClick, which would rewrite the settings file and show a message.
			OptionsForm.FUpdatingAllowNetwork = true;
			try
			{
				OptionsForm.AllowNetworkCheckBox.Checked = CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive;
			}
			finally
			{
				OptionsForm.FUpdatingAllowNetwork = false;
			}
			OptionsForm.BackupCheckBox.Visible = false;
			OptionsForm.TransferPanel.Visible = false;
			// A stored value of zero means the feature is off. The counts themselves go into the
			// up-down controls below, and the click handlers replace zeros only when the user
			// turns a feature on.
			OptionsForm.ShowLatestFilesCheckBox.Checked = Options.GetNumberOfLastOpenFiles() != 0;
			OptionsForm.MakeAutoSaveCheckBox.Checked = Options.GetAutoStoreMin() != 0;
			// When a bureau setup is in use and Flag is set, backup on save is forced on and its
			// checkbox is disabled. Otherwise the checkbox shows and edits the stored option.
			OptionsForm.MakeBackupAtSaveCheckBox.Checked = Options.GetUseBackupFile() || (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && OptionsForm.Flag);
			OptionsForm.MakeBackupAtSaveCheckBox.Enabled = !(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && OptionsForm.Flag);
			OptionsForm.MakeAutoSaveTimeUpDown.Position = (short)Options.GetAutoStoreMin();
			OptionsForm.NumberOfLatestFilesUpDown.Position = Options.GetNumberOfLastOpenFiles();
			OptionsForm.Fill_FileNameComposerComboBox();
			OptionsForm.ChangeFontCheckBox.Checked = Options.GetChangeFont();
			OptionsForm.HelpPrintCheckBox.Checked = Options.GetIfHelptext();
			OptionsForm.PrintGraphsCheckBox.Checked = Options.GetIfGraphs();
			OptionsForm.PrintAccountSpecCheckBox.Checked = Options.GetAccountSpec();
			OptionsForm.PrintPageBreakCheckBox.Checked = Options.GetIfPageBreaks();
			OptionsForm.PrintFooterCheckBox.Checked = Options.GetIfPrintFooter();
			OptionsForm.IncludeHelpTextWorkpaper_CheckBox.Checked = Options.GetIncludeHelpTextWorkpaper();
			OptionsForm.ShowLargeToolbarCheckBox.Checked = Options.GetUseLargeIkon();
			OptionsForm.MultYearTransferCheckBox.Checked = Options.GetMultYearTransfer();
			// Reads an integer from the settings, defaulting to 0 when absent. On OK, the value is
			// written back to the same section and key.
			OptionsForm.UpdateTimerUpDown.Position = (short)CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger("Citrix", 
				"Timer",
				0,
				false)
			;
			OptionsForm.ConvertTabSheet.TabVisible = false;
            // A stored sequence value of 1 selects the second button. Any other value selects the
            // first, and saving writes back only 1 or 0.
            if (Options.GetSekvens() == 1)
				OptionsForm.SequennceRadioButton2.Checked = true;
			else
				OptionsForm.SequennceRadioButton1.Checked = true;
			// These captions label the eight path rows and are also the keys the save loop matches
			// on, so the text of a row and its key must stay identical.
			string ClientString = "Klienter" + GetKlientString();
			const string SIEString = "SIE-saldon";
			const string ImportFromBokslutString = "Import från Bokslut";
			const string TemplatesString = "Mallar";
			const string ExternalTemplatesString = "Externa malldokument";
			const string BackupAuditFilesString = "Säkerhetskopior av revisionsfiler";
			const string BackupCommonFilesString = "Säkerhetskopior av delade filer";
			const string AttachedFilesString = "Bifogade filer";
			TListItem tempListItem = OptionsForm.PathsListView.Items.Add();
			tempListItem.Caption = ClientString;
			tempListItem.SubItems.Add(Options.GetSavePath(true, true));
			TListItem tempListItem2 = OptionsForm.PathsListView.Items.Add();
			tempListItem2.Caption = SIEString;
			tempListItem2.SubItems.Add(Options.GetSIEPath(true));
			TListItem tempListItem3 = OptionsForm.PathsListView.Items.Add();
			tempListItem3.Caption = ImportFromBokslutString;
			tempListItem3.SubItems.Add(Options.GetBokslutImportPath(true));
			TListItem tempListItem4 = OptionsForm.PathsListView.Items.Add();
			tempListItem4.Caption = TemplatesString;
			tempListItem4.SubItems.Add(Options.GetTemplatesPath(true));
			TListItem tempListItem5 = OptionsForm.PathsListView.Items.Add();
			tempListItem5.Caption = ExternalTemplatesString;
			tempListItem5.SubItems.Add(Options.GetExternalTemplatePath(true));
			TListItem tempListItem6 = OptionsForm.PathsListView.Items.Add();
			tempListItem6.Caption = BackupAuditFilesString;
			tempListItem6.SubItems.Add(Options.GetBackupPath(true));
			TListItem tempListItem7 = OptionsForm.PathsListView.Items.Add();
			tempListItem7.Caption = BackupCommonFilesString;
			tempListItem7.SubItems.Add(Options.GetBackupPath2(true));
			TListItem tempListItem8 = OptionsForm.PathsListView.Items.Add();
			tempListItem8.Caption = AttachedFilesString;
			tempListItem8.SubItems.Add(Options.GetAttachmentPath(true));
			// Selecting row 0 sets FPathsListViewsSelectedItemsCaption, so Edit works at once and
			// has a caption to check.
			OptionsForm.PathsListView.Items[0].Selected = true;
			if (OptionsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
			{
				// Everything below runs only on OK. The file-name format, internet settings and
				// working mode are applied first, then the remaining options.
				Options.SetUseBackupFile(OptionsForm.MakeBackupAtSaveCheckBox.Checked);
				OptionsForm.GetInfoFrom_FileNameComposerComboBox();
				OptionsForm.SaveInternetSettings();
				Options.SetCheckForUpdatesAtStartUp(OptionsForm.CheckForUpdatesAtStartupCheckBox.Checked);
				OptionsForm.SetKlientEnvironment();
				// An unchecked feature is saved as 0 whatever its up-down shows. That matches how
				// the load treats 0 as off.
				if (OptionsForm.MakeAutoSaveCheckBox.Checked)
					Options.SetAutoStoreMin((uint)OptionsForm.MakeAutoSaveTimeUpDown.Position);
				else
					Options.SetAutoStoreMin(0);
				if (OptionsForm.ShowLatestFilesCheckBox.Checked)
					Options.SetNumberOfLastOpenFiles((byte)OptionsForm.NumberOfLatestFilesUpDown.Position);
				else
					Options.SetNumberOfLastOpenFiles(0);
				Options.SetChangeFont(OptionsForm.ChangeFontCheckBox.Checked);
				Options.SetIfHelpText(OptionsForm.HelpPrintCheckBox.Checked);
				Options.SetIfGraphs(OptionsForm.PrintGraphsCheckBox.Checked);
				Options.SetAccountSpec(OptionsForm.PrintAccountSpecCheckBox.Checked);
				Options.SetIfPageBreaks(OptionsForm.PrintPageBreakCheckBox.Checked);
				Options.SetIfPrintFooter(OptionsForm.PrintFooterCheckBox.Checked);
				Options.SetIncludeHelpTextWorkpaper(OptionsForm.IncludeHelpTextWorkpaper_CheckBox.Checked);
				Options.SetUseLargeIkon(OptionsForm.ShowLargeToolbarCheckBox.Checked);
				// The large-icon and timer changes are also pushed to the main form right away,
				// not only stored.
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.SetLargeIkons(OptionsForm.ShowLargeToolbarCheckBox.Checked);
				Options.SetMultYearTransfer(OptionsForm.MultYearTransferCheckBox.Checked);
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger("Citrix", 
					"Timer",
					OptionsForm.UpdateTimerUpDown.Position,
					false)
				;
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.TimerTick = OptionsForm.UpdateTimerUpDown.Position;
				if (OptionsForm.SequennceRadioButton2.Checked)
					Options.SetSekvens(1);
				else
					Options.SetSekvens(0);
				// Each row's edited path is saved by matching its caption against the captions
				// built above, using an exact ordinal comparison. A row whose caption matches none
				// of them is skipped.
				for (int i = 0; i <= OptionsForm.PathsListView.Items.Count - 1; i++)
				{
					string Key = OptionsForm.PathsListView.Items[i].Caption;
					string Path = OptionsForm.PathsListView.Items[i].SubItems.get_Strings(0);
					if (string.CompareOrdinal(Key, ClientString) == 0)
						Options.SetSavePath(Path);
					else if (string.CompareOrdinal(Key, SIEString) == 0)
						Options.SetSIEPath(Path);
					else if (string.CompareOrdinal(Key, ImportFromBokslutString) == 0)
						Options.SetBokslutImportPath(Path);
					else if (string.CompareOrdinal(Key, TemplatesString) == 0)
						Options.SetTemplatesPath(Path);
					else if (string.CompareOrdinal(Key, ExternalTemplatesString) == 0)
						Options.SetExternalTemplatesPath(Path);
					else if (string.CompareOrdinal(Key, BackupAuditFilesString) == 0)
						Options.SetBackupPath(Path);
					else if (string.CompareOrdinal(Key, BackupCommonFilesString) == 0)
						Options.SetBackupPath2(Path);
					else if (string.CompareOrdinal(Key, AttachedFilesString) == 0)
						Options.SetAttachmentPath(Path);
				}
				Result = true;
			}
			else
				Result = false;
			OptionsForm.Free();
			return Result;
		}
	}
}
