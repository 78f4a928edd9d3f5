/*
 * Drives a multi-page import wizard over a TFileImportManager: OpenWizard creates the form, copies
 * the manager's attribute sets into the controls through InitWizard, and shows it modally. Next
 * and Prev move between pages whose bit is set in the manager's PagesVisible, skipping the rest.
 * Reaching page 4 writes the user's choices back into the manager and reads the file list. Finish
 * runs ImportFiles, with WizardCallbackEvent updating the progress bar and honouring Cancel, and
 * then advances to page 5 for the result counts. An idle handler keeps the navigation buttons in
 * step with the active page and the FTransferInProgress flag.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RegistryUtilsUnit;
using ShowPathUnit;
using TiAdministratorInfoListUnit;
using FileImportTypesUnit;
using FileImportManagerUnit;

namespace FileTransferWizardFormUnit
{
	[Borland.Delphi.TUnitNameAttribute("FileTransferWizardFormUnit")]
	public partial class TFileTransferWizardForm : Borland.Vcl.TForm
	{
		public TFileTransferWizardForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// Designer-placed controls. The code addresses pages by PageControl1 index (0 to 5), not
		/// by these sheet fields.
		/// </summary>
		public Borland.Vcl.TShape Shape1;
		public Borland.Vcl.TPageControl PageControl1;
		public Borland.Vcl.TTabSheet TabSheet1;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TTabSheet TabSheet3;
		public Borland.Vcl.TTabSheet TabSheet4;
		public Borland.Vcl.TTabSheet interb;
		public Borland.Vcl.TEdit PathEdit;
		public Borland.Vcl.TButton BrowseButton;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TButton PrevButton;
		public Borland.Vcl.TButton NextButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TButton FinishButton;
		public Borland.Vcl.TImage Image1;
		public Borland.Vcl.TCheckBox IncludeSubFoldersCheckBox;
		public Borland.Vcl.TCheckListBox FieldsCheckListBox;
		public Borland.Vcl.TButton Button2;
		public Borland.Vcl.TTabSheet Finish;
		public Borland.Vcl.TPanel ConnectToClientPanel;
		public Borland.Vcl.TRadioButton AddClientRadioButton;
		public Borland.Vcl.TRadioButton ConnectToExisitingClientRadioButton;
		public Borland.Vcl.TPanel AlwaysOverwritePanel;
		public Borland.Vcl.TRadioButton OnlyAddWhenEmptyRadioButton;
		public Borland.Vcl.TRadioButton AlwaysOverwriteRadioButton;
		public Borland.Vcl.TTabSheet TabSheet2;
		public Borland.Vcl.TLabel Label10;
		public Borland.Vcl.TLabel Label13;
		public Borland.Vcl.TLabel Label7;
		public Borland.Vcl.TLabel Label8;
		public Borland.Vcl.TLabel Label9;
		public Borland.Vcl.TButton OpenLogButton;
		public Borland.Vcl.TLabel FailedFileCountLabel;
		public Borland.Vcl.TLabel SucceededFileCountLabel;
		public Borland.Vcl.TLabel TotalFilesCountLabel;
		public Borland.Vcl.TLabel Label5;
		public Borland.Vcl.TLabel CountFilesLabel;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TLabel Label6;
		public Borland.Vcl.TLabel ImportedFilesCountLabel;
		public Borland.Vcl.TProgressBar ProgressBar;
		public LabeledLine.TLabeledLine LabeledLine3;
		public Borland.Vcl.TComboBox ClientResponsibleComboBox;
		public Borland.Vcl.TCheckBox ClientResponsibleCheckBox;
		public LabeledLine.TLabeledLine LabeledLine4;
		public Borland.Vcl.TComboBox AreaResponsibleComboBox;
		public Borland.Vcl.TCheckBox AreaResponsibleCheckBox;
		public LabeledLine.TLabeledLine LabeledLine5;
		public Borland.Vcl.TComboBox OperationResponsibleComboBox;
		public Borland.Vcl.TCheckBox OperationResponsibleCheckBox;
		public LabeledLine.TLabeledLine LabeledLine6;
		public LabeledLine.TLabeledLine LabeledLine7;
		public LabeledLine.TLabeledLine LabeledLine8;
		public LabeledLine.TLabeledLine AlwaysAddClientLabeledLine;
		public LabeledLine.TLabeledLine OverwriteLabeledLine;
		public Borland.Vcl.TIBDatabase IBDatabase;
		public Borland.Vcl.TIBQuery ResponsibleIBQuery;
		public Borland.Vcl.TIBTransaction ResponsibleIBTransaction;
		public Borland.Vcl.TApplicationEvents ApplicationEvents;
		public Borland.Vcl.TPanel FolderStructurePanel;
		public Borland.Vcl.TRadioButton MoveFilesRadioButton;
		public Borland.Vcl.TRadioButton CopyFilesRadioButton;
		public Borland.Vcl.TRadioButton DoNothingRadioButton;
		public LabeledLine.TLabeledLine Mappstruktur;
		public Borland.Vcl.TCheckBox ExcludeClientThatExistsInKlientCheckBox;
		public Borland.Vcl.TPanel EmbeddedHelpPanel;
		public Borland.Vcl.TLabel HelpLabel;
		public Borland.Vcl.TImage HelpImage;
		
		/// <summary>
		/// Index of the first visible page, chosen in FormShow. EnableControls hides Prev while the
		/// active page is at or before this index.
		/// </summary>
		internal int FStartPage;
		/// <summary>
		/// True only while FinishButtonClick is inside ImportFiles. It switches Cancel from closing
		/// the form to requesting a stop, and disables the navigation buttons.
		/// </summary>
		internal bool FTransferInProgress;
		/// <summary>
		/// Set by Cancel during a transfer and read by WizardCallbackEvent between files. Nothing
		/// shown here resets it.
		/// </summary>
		internal bool FQuitTransfer;
		
		/// <summary>
		/// Runs whenever the application goes idle, so button visibility, enabled state and the
		/// Cancel caption follow page changes and transfer state without explicit refresh calls.
		/// </summary>
		public void ApplicationEventsIdle(System.Object Sender, ref System.Boolean Done)
		{
			EnableControls(PageControl1.ActivePageIndex);
		}
		
		public void OpenLogButtonClick(System.Object Sender)
		{
		}
		
		/// <summary>
		/// Seeds the folder dialog with the edit's text only when that text names an existing
		/// directory; otherwise the dialog starts from an empty string. The edit is changed only if
		/// the dialog returns true.
		/// </summary>
		public void BrowseButtonClick(System.Object Sender)
		{
			string Folder = "";
			if (Borland.Vcl.Units.SysUtils.DirectoryExists(PathEdit.Text)) {
				Folder = Borland.Vcl.Units.SysUtils.Trim(PathEdit.Text);
			}
			if (ShowPathUnit.TShowPath.ShowPathDlgWithStaticText(ref Folder, "", "")) {
				PathEdit.Text = Folder;
			}
		}
		
		/// <summary>
		/// Builds a tab-separated dump of the manager's attribute sets, paths, masks and chosen
		/// administrators, and shows it in a message box. It reads the manager directly, so it
		/// shows the values last written by UpdateRulesAndFields, not unsaved control states.
		/// </summary>
		public void Button2Click(System.Object Sender)
		{
			string s = "";
			s +=  "DataBasic " + "\t" + VisibleText(FFileImportManager.DataBasic) + "\t" + CheckedText(FFileImportManager.DataBasic) + "\t" + EnabledText(FFileImportManager.DataBasic) + "\r" + "\n";
			s +=  "DataContact " + "\t" + VisibleText(FFileImportManager.DataContact) + "\t" + CheckedText(FFileImportManager.DataContact) + "\t" + EnabledText(FFileImportManager.DataContact) + "\r" + "\n";
			s +=  "DataFiscal " + "\t" + VisibleText(FFileImportManager.DataFiscal) + "\t" + CheckedText(FFileImportManager.DataFiscal) + "\t" + EnabledText(FFileImportManager.DataFiscal) + "\r" + "\n";
			s +=  "DataBusiness " + "\t" + VisibleText(FFileImportManager.DataBusiness) + "\t" + CheckedText(FFileImportManager.DataBusiness) + "\t" + EnabledText(FFileImportManager.DataBusiness) + "\r" + "\n";
			s +=  "DataAuditSpecific " + "\t" + VisibleText(FFileImportManager.DataAuditSpecific) + "\t" + CheckedText(FFileImportManager.DataAuditSpecific) + "\t" + EnabledText(FFileImportManager.DataAuditSpecific) + "\r" + "\n";
			s +=  "DataGroupSpecific " + "\t" + VisibleText(FFileImportManager.DataGroupSpecific) + "\t" + CheckedText(FFileImportManager.DataGroupSpecific) + "\t" + EnabledText(FFileImportManager.DataGroupSpecific) + "\r" + "\n";
			s +=  " " + "\r" + "\n";
			s +=  "RuleAlwaysOverwrite " + "\t" + VisibleText(FFileImportManager.RuleAlwaysOverwrite) + "\t" + CheckedText(FFileImportManager.RuleAlwaysOverwrite) + "\t" + EnabledText(FFileImportManager.RuleAlwaysOverwrite) + "\r" + "\n";
			s +=  "RuleAddClientIfNaturalPersonExist " + "\t" + VisibleText(FFileImportManager.RuleAddClientIfNaturalPersonExist) + "\t" + CheckedText(FFileImportManager.RuleAddClientIfNaturalPersonExist) + "\t" + EnabledText(FFileImportManager.RuleAddClientIfNaturalPersonExist) + "\r" + "\n";
			s +=  " " + "\r" + "\n";
			s +=  "FilePath ="  + FFileImportManager.FilePath + "\r" + "\n";
			s +=  "Include subdir " + "\t" + VisibleText(FFileImportManager.IncludeSubFolders) + "\t" + CheckedText(FFileImportManager.IncludeSubFolders) + "\t" + EnabledText(FFileImportManager.IncludeSubFolders) + "\r" + "\n";
			s +=  "Includesubmask ="  + FFileImportManager.IncludeFileMask + " Exclude submask ="  + FFileImportManager.ExcludeFileMask + "\r" + "\n";
			s +=  " " + "\r" + "\n";
			s +=  "FixedClientAdministrator " + "\t" + VisibleText(FFileImportManager.FixedClientAdministrator) + "\t" + CheckedText(FFileImportManager.FixedClientAdministrator) + "\t" + EnabledText(FFileImportManager.FixedClientAdministrator) + "\r" + "\n";
			s +=  "FixedAreaAdministrator " + "\t" + VisibleText(FFileImportManager.FixedAreaAdministrator) + "\t" + CheckedText(FFileImportManager.FixedAreaAdministrator) + "\t" + EnabledText(FFileImportManager.FixedAreaAdministrator) + "\r" + "\n";
			s +=  "FixedOperationAdministrator " + "\t" + VisibleText(FFileImportManager.FixedOperationAdministrator) + "\t" + CheckedText(FFileImportManager.FixedOperationAdministrator) + "\t" + EnabledText(FFileImportManager.FixedOperationAdministrator) + "\r" + "\n";
			s +=  "Klientansvarig: "  + ClientResponsibleComboBox.Text + "\r" + "\n";
			s +=  "Områdesansvarig: "  + AreaResponsibleComboBox.Text + "\r" + "\n";
			s +=  "Arbetsmomentsansvarig: "  + OperationResponsibleComboBox.Text + "\r" + "\n";
			s +=  " " + "\r" + "\n";
			// An administrator stays null until UpdateRulesAndFields assigns one from a combo box
			// selection, so each of the three is reported separately.
			if (FFileImportManager.ClientAdministrator != null) {
				s +=  "ClientAdministrator Name=" + FFileImportManager.ClientAdministrator.Name;
				s +=  " Signature=" + FFileImportManager.ClientAdministrator.Signature;
				s +=  " PersonID=" + FFileImportManager.ClientAdministrator.PersonGuid + "\r" + "\n";
			}
			else {
				s +=  "ClientAdministrator: Not assigned" + "\r" + "\n";
			}
			if (FFileImportManager.AreaAdministrator != null) {
				s +=  "AreaAdministrator Name=" + FFileImportManager.AreaAdministrator.Name;
				s +=  " Signature=" + FFileImportManager.AreaAdministrator.Signature;
				s +=  " PersonID=" + FFileImportManager.AreaAdministrator.PersonGuid + "\r" + "\n";
			}
			else {
				s +=  "AreaAdministrator: Not assigned" + "\r" + "\n";
			}
			if (FFileImportManager.OperationAdministrator != null) {
				s +=  "OperationAdministrator Name=" + FFileImportManager.OperationAdministrator.Name;
				s +=  " Signature=" + FFileImportManager.OperationAdministrator.Signature;
				s +=  " PersonID=" + FFileImportManager.OperationAdministrator.PersonGuid + "\r" + "\n";
			}
			else {
				s +=  "OperationAdministrator: Not assigned" + "\r" + "\n";
			}
			Borland.Vcl.Units.Dialogs.ShowMessage(s);
		}
		
		/// <summary>
		/// During an import, the ProcessMessages call in WizardCallbackEvent lets this click run.
		/// It only raises FQuitTransfer, and the import loop sees it on the next callback. Outside
		/// an import it closes the form.
		/// </summary>
		public void CancelButtonClick(System.Object Sender)
		{
			if (FTransferInProgress) {
				FQuitTransfer = true;
			}
			else {
				Close();
			}
		}
		
		/// <summary>
		/// The guard ignores a second Finish while an import runs. Max is set to the file count
		/// read on entering page 4, so each StepIt in the callback advances by one file.
		/// </summary>
		public void FinishButtonClick(System.Object Sender)
		{
			if (!FTransferInProgress) {
				ProgressBar.Max = FFileImportManager.FileList.Count;
				ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
				FTransferInProgress = true;
				FinishButton.Enabled = false;
				try {
					// The callback delegate is how the import reports progress and learns about
					// cancellation; see WizardCallbackEvent.
					FFileImportManager.ImportFiles(Sender, new FileImportManagerUnit.TWizardCallbackEvent(WizardCallbackEvent));
				}
				finally {
					ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
					FTransferInProgress = false;
					tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.NotifyClients(1);
				}
				FinishButton.Enabled = true;
				// From page 4, GetFromToPageId yields page 5 without a visibility check, because
				// the skip loop only runs below 4. ValidatePage accepts page 4, so this shows the
				// results page with its counts.
				NextButtonClick(Sender);
			}
		}
		
		/// <summary>
		/// Tabs are hidden so the pages are reached only through the wizard buttons. The start page
		/// is the first of pages 0 to 3 whose entry in AllPagesArray is a member of PagesVisible,
		/// falling back to page 4. For example, if only the entries for pages 2 and 3 are set,
		/// FStartPage is 2.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			HideTabs();
			// The "< 8" check plus "1 << value" mask is a set-membership test on the byte-sized
			// PagesVisible. The same pattern appears in InitWizard and UpdateRulesAndFields.
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[0]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[0]) != 0)) {
				FStartPage = 0;
			}
			else {
				if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[1]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[1]) != 0)) {
					FStartPage = 1;
				}
				else {
					if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[2]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[2]) != 0)) {
						FStartPage = 2;
					}
					else {
						if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[3]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[3]) != 0)) {
							FStartPage = 3;
						}
						else {
							FStartPage = 4;
						}
					}
				}
			}
			PreparePageBeforeShow(FStartPage, true);
		}
		
		/// <summary>
		/// With every tab hidden, the user can change pages only through the Next, Prev and Finish
		/// handlers, so their validation and preparation steps cannot be bypassed.
		/// </summary>
		public void HideTabs()
		{
			int ApplyTo0 = PageControl1.PageCount - 1;
			for (int i = 0; i <= ApplyTo0; i++) {
				PageControl1.get_Pages(i).TabVisible = false;
			}
		}
		
		/// <summary>
		/// Validation runs only on forward moves. The manager's OnBeforePageChange handler, if
		/// assigned, can veto the move by setting Cancel, and nothing changes on screen in that
		/// case.
		/// </summary>
		public void NextButtonClick(System.Object Sender)
		{
			int PageFrom = 0;
			int PageTo = 0;
			bool Cancel = false;
			GetFromToPageId(ref PageFrom, ref PageTo, true);
			if (ValidatePage(PageControl1.ActivePageIndex)) {
				if (FFileImportManager.get_OnBeforePageChange() != null) {
					FFileImportManager.get_OnBeforePageChange()(FFileImportManager, PageFrom, PageTo, ref Cancel);
					if (Cancel) {
						return;
					}
				}
				PreparePageBeforeShow(PageTo, true);
			}
		}
		
		/// <summary>
		/// Backward moves skip ValidatePage, so the user can always leave a page with invalid
		/// input. Only the OnBeforePageChange veto can stop the move.
		/// </summary>
		public void PrevButtonClick(System.Object Sender)
		{
			bool Cancel = false;
			int PageFrom = 0;
			int PageTo = 0;
			GetFromToPageId(ref PageFrom, ref PageTo, false);
			if (FFileImportManager.get_OnBeforePageChange() != null) {
				FFileImportManager.get_OnBeforePageChange()(FFileImportManager, PageFrom, PageTo, ref Cancel);
				if (Cancel) {
					return;
				}
			}
			PreparePageBeforeShow(PageTo, false);
		}
		
		/// <summary>
		/// Only page 0 has rules; every other page passes. The path is trimmed and gets a trailing
		/// backslash, so "C:\Data " becomes "C:\Data\". An empty edit becomes just "\", which is
		/// rejected along with any folder that does not exist, and focus returns to the edit.
		/// </summary>
		public bool ValidatePage(System.Int32 Page)
		{
			bool Result = true;
			if (Page == 0) {
				PathEdit.Text = Borland.Vcl.Units.SysUtils.Trim(PathEdit.Text);
				if (Borland.Delphi.Units.System.Copy(PathEdit.Text, PathEdit.Text.Length, 1) != "\\") {
					PathEdit.Text =  PathEdit.Text + "\\";
				}
				if (PathEdit.Text == "\\" || !Borland.Vcl.Units.SysUtils.DirectoryExists(PathEdit.Text)) {
					Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:DirectoryDoNotExistStr"));
					PathEdit.SetFocus();
					Result = false;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Does page-specific work, then activates the page. The work is done before the switch so
		/// labels and combos are filled when the page appears.
		/// </summary>
		public void PreparePageBeforeShow(System.Int32 Page, System.Boolean MovingForward)
		{
			switch (Page) {
				// The responsible list is loaded only on forward arrival. Next and Prev are
				// disabled during the database fetch and re-enabled in finally even if it throws.
				// The combo boxes are filled only if the fetch reports success.
				case 3 : 
					if (MovingForward) {
						NextButton.Enabled = false;
						PrevButton.Enabled = false;
						ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
						try {
							if (FetchResponsibleList()) {
								FillResponsibleCbo(ref ClientResponsibleComboBox);
								FillResponsibleCbo(ref AreaResponsibleComboBox);
								FillResponsibleCbo(ref OperationResponsibleComboBox);
							}
						}
						finally {
							NextButton.Enabled = true;
							PrevButton.Enabled = true;
							ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
						}
					}
					break;
				case 4 : 
					// UpdateRulesAndFields must run first: ReadListOfFiles depends on the
					// manager's path and folder settings, which are copied from the controls here.
					UpdateRulesAndFields();
					FFileImportManager.ReadListOfFiles();
					CountFilesLabel.Caption = Borland.Vcl.Units.SysUtils.IntToStr(FFileImportManager.FileList.Count);
					break;
				case 5 : 
					// Shows the totals the manager counted during ImportFiles. The page is reached
					// from FinishButtonClick after the import has finished.
					TotalFilesCountLabel.Caption = Borland.Vcl.Units.SysUtils.IntToStr(FFileImportManager.FileCount);
					SucceededFileCountLabel.Caption = Borland.Vcl.Units.SysUtils.IntToStr(FFileImportManager.FileCountImportedOk);
					FailedFileCountLabel.Caption = Borland.Vcl.Units.SysUtils.IntToStr(FFileImportManager.FileCountNotImported);
					break;
			}
			PageControl1.ActivePageIndex = Page;
		}
		
		/// <summary>
		/// The help panel is shown only while the checkbox is unchecked.
		/// </summary>
		public void ExcludeClientThatExistsInKlientCheckBoxClick(System.Object Sender)
		{
			EmbeddedHelpPanel.Visible = !ExcludeClientThatExistsInKlientCheckBox.Checked;
		}
		
		/// <summary>
		/// Forward moves advance past pages whose AllPagesArray entry is not in PagesVisible, but
		/// never beyond 4. From page 0 with pages 1 and 2 hidden, PageTo goes 1, 2, 3 and stops at
		/// 3. Backward moves step down the same way, and page 0 stays at 0.
		/// </summary>
		internal void GetFromToPageId(ref int PageFrom, ref int PageTo, System.Boolean MoveForward)
		{
			PageFrom = PageControl1.ActivePageIndex;
			if (MoveForward) {
				PageTo = PageControl1.ActivePageIndex + 1;
				while ((PageTo < 4) && ((((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[PageTo]) == 0))) {
					PageTo +=  1;
				}
			}
			else {
				if (PageControl1.ActivePageIndex > 0) {
					PageTo = PageControl1.ActivePageIndex - 1;
					while (PageTo >= 0 && ((((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[PageTo]) == 0))) {
						PageTo -=  1;
					}
				}
				else {
					PageTo = 0;
				}
			}
		}
		
		/// <summary>
		/// An item is added only for a visible attribute, so list positions do not correspond to
		/// fixed attributes. UpdateRulesAndFields therefore matches items back to attributes by
		/// caption text. Enabled and checked state come from the same attribute set.
		/// </summary>
		internal void InitCheckboxListElement(Borland.Vcl.TCheckListBox ChkList, FileImportTypesUnit.TWizardAttributeSet WizardAttr, string FieldText)
		{
			if (FFileImportManager.IsVisible(WizardAttr)) {
				ChkList.AddItem(FieldText, null);
				ChkList.set_ItemEnabled(ChkList.Count - 1, FFileImportManager.IsEnabled(WizardAttr));
				if (FFileImportManager.IsChecked(WizardAttr)) {
					ChkList.set_State(ChkList.Count - 1, Borland.Vcl.TCheckBoxState.cbChecked);
				}
				else {
					ChkList.set_State(ChkList.Count - 1, Borland.Vcl.TCheckBoxState.cbUnchecked);
				}
			}
		}
		
		/// <summary>
		/// Applies the Visible and Enabled flags to any control. The Checked flag is applied only
		/// to checkboxes and radio buttons, the two types this form passes in.
		/// </summary>
		internal void InitControl(Borland.Vcl.TControl Ctrl, FileImportTypesUnit.TWizardAttributeSet WizardAttr)
		{
			Ctrl.Visible = FFileImportManager.IsVisible(WizardAttr);
			Ctrl.Enabled = FFileImportManager.IsEnabled(WizardAttr);
			if (Ctrl is Borland.Vcl.TCheckBox) {
				((Borland.Vcl.TCheckBox) Ctrl).Checked = FFileImportManager.IsChecked(WizardAttr);
			}
			if (Ctrl is Borland.Vcl.TRadioButton) {
				((Borland.Vcl.TRadioButton) Ctrl).Checked = FFileImportManager.IsChecked(WizardAttr);
			}
		}
		
		/// <summary>
		/// Called by OpenWizard before ShowModal. It loads controls only for pages present in
		/// PagesVisible, leaving controls on hidden pages at their designer state.
		/// </summary>
		internal void InitWizard()
		{
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[0]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[0]) != 0)) {
				// A stored path that no longer exists falls back to the process's current
				// directory, so page 0 opens with a real folder.
				if (Borland.Vcl.Units.SysUtils.DirectoryExists(FFileImportManager.FilePath)) {
					PathEdit.Text = FFileImportManager.FilePath;
				}
				else {
					PathEdit.Text = Borland.Vcl.Units.SysUtils.GetCurrentDir();
				}
				InitControl(IncludeSubFoldersCheckBox, FFileImportManager.IncludeSubFolders);
				InitControl(ExcludeClientThatExistsInKlientCheckBox, FFileImportManager.ExcludeExistingClients);
				switch (FFileImportManager.FolderOption) {
					case FileImportTypesUnit.TFolderOption.foMoveFiles : 
						MoveFilesRadioButton.Checked = true;
						break;
					case FileImportTypesUnit.TFolderOption.foCopyFiles : 
						CopyFilesRadioButton.Checked = true;
						break;
					case FileImportTypesUnit.TFolderOption.foDoNothing : 
						DoNothingRadioButton.Checked = true;
						break;
				}
				// The folder option radio buttons are still set above even when this panel ends up
				// hidden.
				FolderStructurePanel.Visible = (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.FolderStructureIsActive == true && FFileImportManager.FolderOptionVisible == true);
			}
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[1]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[1]) != 0)) {
				// The list is cleared before adding, so calling InitWizard again does not
				// duplicate items.
				FieldsCheckListBox.Items.Clear();
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataBasic, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataBasicInfoStr"));
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataContact, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataContactInfoStr"));
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataPerson, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataPersonInfoStr"));
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataBusiness, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataBusinessInfoStr"));
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataFiscal, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataFiscalInfoStr"));
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataAuditSpecific, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataAuditInfoStr"));
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataGroupSpecific, Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataGroupInfoStr"));
			}
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[2]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[2]) != 0)) {
				InitControl(AddClientRadioButton, FFileImportManager.RuleAddClientIfNaturalPersonExist);
				// Each rule is shown as a radio pair, but only the first button is backed by an
				// attribute set. The second mirrors it with the opposite check state, the same
				// enabled state, and its panel's visibility.
				ConnectToExisitingClientRadioButton.Checked = !AddClientRadioButton.Checked;
				ConnectToExisitingClientRadioButton.Enabled = AddClientRadioButton.Enabled;
				ConnectToClientPanel.Visible = AddClientRadioButton.Visible;
				InitControl(AlwaysOverwriteRadioButton, FFileImportManager.RuleAlwaysOverwrite);
				OnlyAddWhenEmptyRadioButton.Checked = !AlwaysOverwriteRadioButton.Checked;
				OnlyAddWhenEmptyRadioButton.Enabled = AlwaysOverwriteRadioButton.Enabled;
				AlwaysOverwritePanel.Visible = AlwaysOverwriteRadioButton.Visible;
				// When the add-client rule is hidden, the overwrite panel moves up into its slot
				// so the page has no gap.
				if (!AddClientRadioButton.Visible) {
					AlwaysOverwritePanel.Top = ConnectToClientPanel.Top;
				}
			}
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[3]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[3]) != 0)) {
				InitControl(ClientResponsibleCheckBox, FFileImportManager.FixedClientAdministrator);
				InitControl(AreaResponsibleCheckBox, FFileImportManager.FixedAreaAdministrator);
				InitControl(OperationResponsibleCheckBox, FFileImportManager.FixedOperationAdministrator);
			}
		}
		
		/// <summary>
		/// The reverse of InitWizard: copies control state back into the manager, page by page,
		/// only for pages in PagesVisible. It is called on entering page 4, before the file list is
		/// read.
		/// </summary>
		internal void UpdateRulesAndFields()
		{
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[0]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[0]) != 0)) {
				FFileImportManager.FilePath = PathEdit.Text;
				FFileImportManager.IncludeSubFolders = GetWizardAttributeFromCtrl(IncludeSubFoldersCheckBox);
				FFileImportManager.ExcludeExistingClients = GetWizardAttributeFromCtrl(ExcludeClientThatExistsInKlientCheckBox);
				// The folder option defaults to do-nothing and changes only when the folder
				// structure is active and Move or Copy is selected. With the structure inactive,
				// the radio buttons are ignored.
				FFileImportManager.FolderOption = TFolderOption.foDoNothing;
				if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.FolderStructureIsActive == true) {
					if (MoveFilesRadioButton.Checked == true) {
						FFileImportManager.FolderOption = TFolderOption.foMoveFiles;
					}
					else {
						if (CopyFilesRadioButton.Checked == true) {
							FFileImportManager.FolderOption = TFolderOption.foCopyFiles;
						}
					}
				}
			}
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[1]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[1]) != 0)) {
				int ApplyTo1 = FieldsCheckListBox.Items.Count - 1;
				// Matches each list item to its attribute by comparing the caption with the same
				// resource string used when the item was added. GetChecked updates only the
				// Checked flag and keeps the attribute's other bits. An item with an unknown
				// caption is ignored.
				for (int i = 0; i <= ApplyTo1; i++) {
					if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataBasicInfoStr")) {
						FFileImportManager.DataBasic = GetChecked(FFileImportManager.DataBasic, FieldsCheckListBox.get_Checked(i));
					}
					else {
						if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataContactInfoStr")) {
							FFileImportManager.DataContact = GetChecked(FFileImportManager.DataContact, FieldsCheckListBox.get_Checked(i));
						}
						else {
							if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataFiscalInfoStr")) {
								FFileImportManager.DataFiscal = GetChecked(FFileImportManager.DataFiscal, FieldsCheckListBox.get_Checked(i));
							}
							else {
								if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataBusinessInfoStr")) {
									FFileImportManager.DataBusiness = GetChecked(FFileImportManager.DataBusiness, FieldsCheckListBox.get_Checked(i));
								}
								else {
									if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataPersonInfoStr")) {
										FFileImportManager.DataPerson = GetChecked(FFileImportManager.DataPerson, FieldsCheckListBox.get_Checked(i));
									}
									else {
										if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataAuditInfoStr")) {
											FFileImportManager.DataAuditSpecific = GetChecked(FFileImportManager.DataAuditSpecific, FieldsCheckListBox.get_Checked(i));
										}
										else {
											if (FieldsCheckListBox.Items.get_Strings(i) == Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:TransferDataGroupInfoStr")) {
												FFileImportManager.DataGroupSpecific = GetChecked(FFileImportManager.DataGroupSpecific, FieldsCheckListBox.get_Checked(i));
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[2]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[2]) != 0)) {
				// These attribute sets are rebuilt from the radio buttons' Visible, Enabled and
				// Checked state instead of being merged with the manager's earlier value.
				FFileImportManager.RuleAddClientIfNaturalPersonExist = GetWizardAttributeFromCtrl(AddClientRadioButton);
				FFileImportManager.RuleAlwaysOverwrite = GetWizardAttributeFromCtrl(AlwaysOverwriteRadioButton);
			}
			if ((((byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[3]) < 8U) && (((byte) FFileImportManager.PagesVisible & 1 << (byte) FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.AllPagesArray[3]) != 0)) {
				FFileImportManager.FixedClientAdministrator = GetChecked(FFileImportManager.FixedClientAdministrator, ClientResponsibleCheckBox.Checked);
				FFileImportManager.FixedAreaAdministrator = GetChecked(FFileImportManager.FixedAreaAdministrator, AreaResponsibleCheckBox.Checked);
				FFileImportManager.FixedOperationAdministrator = GetChecked(FFileImportManager.FixedOperationAdministrator, OperationResponsibleCheckBox.Checked);
				// A combo index maps directly into AdministratorList because FillResponsibleCbo
				// adds one item per list entry in list order. An index of -1 leaves the manager's
				// current administrator unchanged.
				if (ClientResponsibleComboBox.ItemIndex != -1) {
					FFileImportManager.ClientAdministrator = FFileImportManager.AdministratorList.get_Items(ClientResponsibleComboBox.ItemIndex) as TiAdministratorInfoListUnit.TTiAdministratorInfo;
				}
				if (AreaResponsibleComboBox.ItemIndex != -1) {
					FFileImportManager.AreaAdministrator = FFileImportManager.AdministratorList.get_Items(AreaResponsibleComboBox.ItemIndex) as TiAdministratorInfoListUnit.TTiAdministratorInfo;
				}
				if (OperationResponsibleComboBox.ItemIndex != -1) {
					FFileImportManager.OperationAdministrator = FFileImportManager.AdministratorList.get_Items(OperationResponsibleComboBox.ItemIndex) as TiAdministratorInfoListUnit.TTiAdministratorInfo;
				}
			}
		}
		
		/// <summary>
		/// Called by ImportFiles during the import. A pending Cancel is passed back through Quit,
		/// and on quit the bar resets to zero. Otherwise the bar steps by one and the label shows
		/// the manager's FileCount. ProcessMessages repaints the form and dispatches clicks such as
		/// Cancel while the import holds the UI thread.
		/// </summary>
		internal void WizardCallbackEvent(FileImportManagerUnit.TFileImportManager Sender, ref System.Boolean Quit, System.Int32 Value, [System.Runtime.InteropServices.DefaultParameterValue("")] string InitTitle)
		{
			if (FQuitTransfer) {
				Quit = true;
			}
			if (Quit) {
				ProgressBar.Position = 0;
			}
			else {
				ProgressBar.StepIt();
				ImportedFilesCountLabel.Caption = Borland.Vcl.Units.SysUtils.IntToStr(Sender.FileCount);
			}
			Borland.Vcl.Units.Forms.Application.ProcessMessages();
		}
		
		/// <summary>
		/// Sets or clears only the Checked flag. For example, Visible|Enabled with true becomes
		/// Visible|Enabled|Checked, and Visible|Checked with false becomes Visible.
		/// </summary>
		internal FileImportTypesUnit.TWizardAttributeSet GetChecked(FileImportTypesUnit.TWizardAttributeSet FieldAttributeSet, System.Boolean isChecked)
		{
			if (isChecked) {
				return FieldAttributeSet | FileImportTypesUnit.TWizardAttributeSet.Checked;
			}
			else {
				return FieldAttributeSet & ~FileImportTypesUnit.TWizardAttributeSet.Checked;
			}
		}
		
		/// <summary>
		/// Builds an attribute set from scratch out of the control's Visible and Enabled state and,
		/// for checkboxes and radio buttons, its Checked state. A hidden, disabled, unchecked
		/// control yields 0.
		/// </summary>
		internal FileImportTypesUnit.TWizardAttributeSet GetWizardAttributeFromCtrl(Borland.Vcl.TControl Ctrl)
		{
			FileImportTypesUnit.TWizardAttributeSet Result = 0;
			if (Ctrl.Visible) {
				Result |= FileImportTypesUnit.TWizardAttributeSet.Visible;
			}
			if (Ctrl.Enabled) {
				Result |= FileImportTypesUnit.TWizardAttributeSet.Enabled;
			}
			if (Ctrl is Borland.Vcl.TCheckBox && ((Borland.Vcl.TCheckBox) Ctrl).Checked) {
				Result |= FileImportTypesUnit.TWizardAttributeSet.Checked;
			}
			if (Ctrl is Borland.Vcl.TRadioButton && ((Borland.Vcl.TRadioButton) Ctrl).Checked) {
				Result |= FileImportTypesUnit.TWizardAttributeSet.Checked;
			}
			return Result;
		}
		
		/// <summary>
		/// Queries the database only while AdministratorList is empty, so later visits to page 3
		/// reuse the loaded list. Returns false after showing a message if the database or the
		/// query fails to open. A successful load of zero rows still returns true.
		/// </summary>
		internal System.Boolean FetchResponsibleList()
		{
			bool Result = true;
			if (FFileImportManager.AdministratorList.Count <= 0) {
				// The database file is njdata.ndb inside the folder stored as DbPath under the
				// registry key. IncludeTrailingPathDelimiter ensures a separator between folder
				// and file name. An empty or missing value leaves a path made of just the
				// separator and file name.
				string KlientDir = Borland.Vcl.Units.SysUtils.Trim(RegistryUtilsUnit.TRegistryUtils.ReadString(Borland.Vcl.THandleHelper.op_Implicit(0x80000001u), "SOFTWARE\\Renbenor Juridik\\Klientregister", "DbPath", "", false));
				KlientDir =  Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(KlientDir) + "njdata.ndb";
				IBDatabase.DatabaseName = KlientDir;
				FFileImportManager.AdministratorList.Clear();
				try {
					IBDatabase.Open();
				}
				catch (System.Exception E) {
					Result = false;
					Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:KlientDatabaseOpenException") + "\r" + "\r" + E.Message);
					// Returning here skips the try/finally below, so nothing is left open when the
					// connection fails.
					return Result;
				}
				try {
					try {
						ResponsibleIBQuery.Open();
					}
					catch (System.Exception E) {
						Result = false;
						Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:KlientDatabaseOueryResponsibleList") + "\r" + "\r" + E.Message);
						// Although this returns early, the enclosing finally still closes the
						// database.
						return Result;
					}
					try {
						while (!ResponsibleIBQuery.Eof) {
							// Each row becomes one administrator built from the PERSON_ID,
							// PERSON_NAME and SIGNATURE fields, each passed through
							// ConvertNullToEmptyStr, with an empty fourth argument. Rows are added
							// in query order, which the combo indices rely on.
							FFileImportManager.AdministratorList.Add(new TiAdministratorInfoListUnit.TTiAdministratorInfo(FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.ConvertNullToEmptyStr(ResponsibleIBQuery.FieldByName("PERSON_ID")), FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.ConvertNullToEmptyStr(ResponsibleIBQuery.FieldByName("PERSON_NAME")), FileTransferWizardFormUnit.Units.FileTransferWizardFormUnit.ConvertNullToEmptyStr(ResponsibleIBQuery.FieldByName("SIGNATURE")), ""));
							ResponsibleIBQuery.Next();
						}
					}
					finally {
						ResponsibleIBQuery.Close();
					}
				}
				finally {
					IBDatabase.Close();
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Fills a combo only when it is empty, so returning to page 3 keeps the user's selection.
		/// Each item is shown as "signature name". The default selection is the last administrator
		/// whose trimmed signature equals the trimmed UserId, else index 0. For example, with
		/// signatures "AB" and "CD" and a UserId of "CD ", index 1 is selected.
		/// </summary>
		internal void FillResponsibleCbo(ref Borland.Vcl.TComboBox Cbo)
		{
			if (Cbo.Items.Count <= 0) {
				Cbo.Clear();
				int iDefaultIndex = 0;
				int ApplyTo2 = FFileImportManager.AdministratorList.Count - 1;
				for (int i = 0; i <= ApplyTo2; i++) {
					Cbo.AddItem(Borland.Vcl.Units.SysUtils.Trim(((TiAdministratorInfoListUnit.TTiAdministratorInfo) FFileImportManager.AdministratorList.get_Items(i)).Signature) + " " + ((TiAdministratorInfoListUnit.TTiAdministratorInfo) FFileImportManager.AdministratorList.get_Items(i)).Name, null);
					if (Borland.Vcl.Units.SysUtils.Trim(((TiAdministratorInfoListUnit.TTiAdministratorInfo) FFileImportManager.AdministratorList.get_Items(i)).Signature) == Borland.Vcl.Units.SysUtils.Trim(FFileImportManager.UserId)) {
						iDefaultIndex = i;
					}
				}
				Cbo.ItemIndex = iDefaultIndex;
			}
		}
		
		/// <summary>
		/// Prev appears only after the start page and not on the results page (5). Next is hidden
		/// on pages 4 and 5, and Finish shows only on 4. All three are disabled during an import.
		/// On page 5 the Cancel button takes the close caption, since there is nothing left to
		/// abort.
		/// </summary>
		internal void EnableControls(System.Int32 Page)
		{
			PrevButton.Visible = (FStartPage < Page && Page != 5);
			NextButton.Visible = (Page < 4 || Page >= 6);
			FinishButton.Visible = Page == 4;
			PrevButton.Enabled = !FTransferInProgress;
			NextButton.Enabled = !FTransferInProgress;
			FinishButton.Enabled = !FTransferInProgress;
			if (Page == 5) {
				CancelButton.Caption = Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:WizardCloseButtonStr");
			}
			else {
				CancelButton.Caption = Borland.Delphi.Units.System.LoadResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:WizardAbortButtonStr");
			}
		}
		
		/// <summary>
		/// The form is created without an owner, so the finally block frees it explicitly after the
		/// modal loop ends, even if InitWizard or ShowModal throws. The controller must be assigned
		/// before InitWizard, which reads it.
		/// </summary>
		public static void OpenWizard(FileImportManagerUnit.TFileImportManager WizardControler)
		{
			FileTransferWizardFormUnit.TFileTransferWizardForm W = new FileTransferWizardFormUnit.TFileTransferWizardForm(null);
			try {
				W.FFileImportManager = WizardControler;
				W.InitWizard();
				W.ShowModal();
			}
			finally {
				W.Free();
			}
		}
		
		/// <summary>
		/// VisibleText, CheckedText and EnabledText turn one flag of an attribute set into a word
		/// for the Button2Click dump. Each tests a single bit and ignores the others.
		/// </summary>
		private static string VisibleText(FileImportTypesUnit.TWizardAttributeSet FieldAttributeSet)
		{
			if ((FieldAttributeSet & FileImportTypesUnit.TWizardAttributeSet.Visible) != 0) {
				return " Visible,";
			}
			else {
				return " Not Visible,";
			}
		}
		
		private static string CheckedText(FileImportTypesUnit.TWizardAttributeSet FieldAttributeSet)
		{
			if ((FieldAttributeSet & FileImportTypesUnit.TWizardAttributeSet.Checked) != 0) {
				return " Checked,";
			}
			else {
				return " Not Checked,";
			}
		}
		
		private static string EnabledText(FileImportTypesUnit.TWizardAttributeSet FieldAttributeSet)
		{
			if ((FieldAttributeSet & FileImportTypesUnit.TWizardAttributeSet.Enabled) != 0) {
				return " Enabled";
			}
			else {
				return " Not Enabled";
			}
		}
	}
}
