/*
 * Drives a multi-page wizard that collects import settings from the user, copies them into a
 * TFileImportManager, lists the matching files and runs the import with live progress. OpenWizard
 * attaches the manager, calls InitWizard to load each visible page from the manager's attribute
 * flags, and shows the form modally. The Next and Prev buttons move between pages through
 * GetFromToPageId, which skips pages the manager has hidden, and through PreparePageBeforeShow,
 * which does each page's work. Entering the progress page writes the form state back through
 * UpdateRulesAndFields and reads the file list. The Finish button then imports, with
 * WizardCallbackEvent updating the progress bar and passing on a cancel request.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using tiTigerConnectionUnit.Units;
using BelviVikStrings.Units;
using FileImportManagerUnit.Units;
using FileImportTypesUnit.Units;
using FileImportLogFormUnit.Units;
using FileImportWizardFormUnit.Units;
using tiTigerConnectionUnit;
using BelviVikStrings;
using ScreenCursorStackUnit;
using FileImportManagerUnit;
using FileImportTypesUnit;
using FileImportLogFormUnit;
using TiAdministratorInfoListUnit;
using ShowPathUnit;

namespace FileImportWizardFormUnit
{
		//********************************************************************
		//
		//  Wizard for importing files(.txt and .sie)
		//
		//********************************************************************
		public partial class TFileImportWizardForm : TForm
		{
			/// <summary>
			/// Page indexes match the tab order in PageControl1. PAGE_PROGRESS is also the point
			/// where forward skipping stops, so it is reached even when the manager does not mark
			/// it visible.
			/// </summary>
			private const int PAGE_SELECT_DIRECTORY = 0;
			private const int PAGE_FIELDS = 1;
			private const int PAGE_RULES = 2;
			private const int PAGE_RESPONSIBLE = 3;
			private const int PAGE_PROGRESS = 4;
			private const int PAGE_FINISH = 5;

			public TShape Shape1;
			public TPageControl PageControl1;
			public TTabSheet TabSheet1;
			public TLabel LabelTitle;
			public TTabSheet TabSheet3;
			public TTabSheet TabSheet4;
			public TTabSheet interb;
			public TEdit PathEdit;
			public TButton BrowseButton;
			public TPanel Panel1;
			public TButton PrevButton;
			public TButton NextButton;
			public TButton CancelButton;
			public TButton FinishButton;
			public TCheckBox IncludeSubFoldersCheckBox;
			public TCheckListBox FieldsCheckListBox;
			public TTabSheet Finish;
			public TPanel ConnectToClientPanel;
			public TRadioButton AddClientRadioButton;
			public TRadioButton ConnectToExisitingClientRadioButton;
			public TPanel AlwaysOverwritePanel;
			public TRadioButton OnlyAddWhenEmptyRadioButton;
			public TRadioButton AlwaysOverwriteRadioButton;
			public TTabSheet TabSheet2;
			public TLabel Label10;
			public TLabel Label13;
			public TLabel TotalFilesLabel;
			public TLabel SucceededFilesLabel;
			public TLabel FailedFilesLabel;
			public TButton OpenLogButton;
			public TLabel FailedFilesCountLabel;
			public TLabel TotalFilesCountLabel;
			public TLabel Label5;
			public TLabel CountFilesLabel;
			public TLabel Label2;
			public LabeledLine.TLabeledLine LabeledLine3;
			public TComboBox ClientResponsibleComboBox;
			public TCheckBox ClientResponsibleCheckBox;
			public LabeledLine.TLabeledLine LabeledLine5;
			public TComboBox OperationResponsibleComboBox;
			public TCheckBox OperationResponsibleCheckBox;
			public LabeledLine.TLabeledLine LabeledLine6;
			public LabeledLine.TLabeledLine LabeledLine7;
			public LabeledLine.TLabeledLine LabeledLine8;
			public LabeledLine.TLabeledLine AlwaysAddClientLabeledLine;
			public LabeledLine.TLabeledLine OverwriteLabeledLine;
			public TApplicationEvents ApplicationEvents;
			public TCheckBox ExcludeExistingFilesCheckBox;
			public TPanel EmbeddedHelpPanel;
			public TLabel HelpLabel;
			public TImage HelpImage;
			public TPanel ReadFileProgressPanel;
			public TLabel Label6;
			public TLabel ProcessedFilesCountLabel;
			public TProgressBar ProgressBar;
			public LabeledLine.TLabeledLine LabeledLine1;
			public LabeledLine.TLabeledLine LabeledLine2;
			public LabeledLine.TLabeledLine LabeledLine4;
			public TImage Image2;
			public TLabel ProgressTitle;
			public LabeledLine.TLabeledLine LabeledLine9;
			public TLabel Label3;
			public TLabel Label1;
			public TEdit ErrorFilePathEdit;
			public TButton BrowseErrorFilesButton;
			public TCheckBox FiscalYearLimitCheckBox;
			public TLabel Label4;
			public TLabel Label11;
			public TLabel SucceededOlderFYFilesLabel;
			public TLabel SucceededOlderFYFilesCountLabel;
			public TLabel SucceededFilesCountLabel;
			public TButton Button2;
			public TPanel FiscalYearLimitUpDownPanel;
			public TUpDown FiscalYearLimitUpDown;
			public TEdit FiscalYearLimitUpDownEdit;
			/// <summary>
			/// FStartPage is the first visible page, chosen in FormShow, and hides Prev on that
			/// page. FTransferInProgress disables the buttons and sends Cancel to FQuitTransfer
			/// instead of closing the form. WizardCallbackEvent reads FQuitTransfer to stop the
			/// manager.
			/// </summary>
			internal int FStartPage;
			internal bool FTransferInProgress;
			internal bool FQuitTransfer;

			public TFileImportWizardForm(Component AOwner) : base(AOwner)
			{
			}

			/// <summary>
			/// Runs on every idle cycle, so button visibility, button state and the Cancel caption
			/// always follow the current page and transfer flag without each handler setting them.
			/// </summary>
			public void ApplicationEventsIdle(System.Object Sender, ref bool Done)
			{
				EnableControls(PageControl1.ActivePageIndex);
			}

			public void OpenLogButtonClick(System.Object Sender)
			{
				FFileImportLogForm.ShowModal();
			}

			public void BrowseButtonClick(System.Object Sender)
			{
						// Seeds the folder dialog with the typed path only if that folder exists.
						// The edit changes only when the dialog returns true.
						string InitialDir = "";
			if (SysUtils.DirectoryExists(PathEdit.Text) == true)
   				InitialDir = SysUtils.Trim(PathEdit.Text);


			if (TShowPath.ShowPathDlgWithStaticText(ref InitialDir,"", ""))
				PathEdit.Text = InitialDir;

			}

			public void Button2Click(System.Object Sender)
			{
            // Builds a tab-separated report of each attribute set's visible, checked and enabled
            // flags, the paths and masks, and the chosen administrators. FormShow hides this
            // button.
            string s = "";
			s = s+"DataBasic "+"\t"+AttributeSetToStrVisible(FFileImportManager.DataBasic)+"\t"+AttributeSetToStrChecked(FFileImportManager.DataBasic)+"\t"+AttributeSetToStrEnabled(FFileImportManager.DataBasic)+"\r\n";
			s = s+"DataContact "+"\t"+AttributeSetToStrVisible(FFileImportManager.DataContact)+"\t"+AttributeSetToStrChecked(FFileImportManager.DataContact)+"\t"+AttributeSetToStrEnabled(FFileImportManager.DataContact)+"\r\n";
			s = s+"DataFiscal "+"\t"+AttributeSetToStrVisible(FFileImportManager.DataFiscal)+"\t"+AttributeSetToStrChecked(FFileImportManager.DataFiscal)+"\t"+AttributeSetToStrEnabled(FFileImportManager.DataFiscal)+"\r\n";
			s = s+"DataBusiness "+"\t"+AttributeSetToStrVisible(FFileImportManager.DataBusiness)+"\t"+AttributeSetToStrChecked(FFileImportManager.DataBusiness)+"\t"+AttributeSetToStrEnabled(FFileImportManager.DataBusiness)+"\r\n";
			s = s+"DataAuditSpecific "+"\t"+AttributeSetToStrVisible(FFileImportManager.DataAuditSpecific)+"\t"+AttributeSetToStrChecked(FFileImportManager.DataAuditSpecific)+"\t"+AttributeSetToStrEnabled(FFileImportManager.DataAuditSpecific)+"\r\n";
			s = s+"DataGroupSpecific "+"\t"+AttributeSetToStrVisible(FFileImportManager.DataGroupSpecific)+"\t"+AttributeSetToStrChecked(FFileImportManager.DataGroupSpecific)+"\t"+AttributeSetToStrEnabled(FFileImportManager.DataGroupSpecific)+"\r\n";
			s = s+" "+"\r\n";
			s = s+"RuleAlwaysOverwrite "+"\t"+AttributeSetToStrVisible(FFileImportManager.RuleAlwaysOverwrite)+"\t"+AttributeSetToStrChecked(FFileImportManager.RuleAlwaysOverwrite)+"\t"+AttributeSetToStrEnabled(FFileImportManager.RuleAlwaysOverwrite)+"\r\n";
			s = s+"RuleAddClientIfNaturalPersonExist "+"\t"+AttributeSetToStrVisible(FFileImportManager.RuleAddClientIfNaturalPersonExist)+"\t"+AttributeSetToStrChecked(FFileImportManager.RuleAddClientIfNaturalPersonExist)+"\t"+AttributeSetToStrEnabled(FFileImportManager.RuleAddClientIfNaturalPersonExist)+"\r\n";
			s = s+" "+"\r\n";
            s = s+"FilePath ="+FFileImportManager.FilePath+"\r\n";
            s = s+"ErrorFilePath ="+FFileImportManager.ErrorFilePath+"\r\n";
			s = s+"Include subdir "+"\t"+AttributeSetToStrVisible(FFileImportManager.IncludeSubFolders)+"\t"+AttributeSetToStrChecked(FFileImportManager.IncludeSubFolders)+"\t"+AttributeSetToStrEnabled(FFileImportManager.IncludeSubFolders)+"\r\n";
            s = s+"Includesubmask ="+FFileImportManager.IncludeFileMask+" Exclude submask ="+FFileImportManager.ExcludeFileMask+"\r\n";
    	    s = s+" "+"\r\n";
			s = s+"FixedClientAdministrator "+"\t"+AttributeSetToStrVisible(FFileImportManager.FixedClientAdministrator)+"\t"+AttributeSetToStrChecked(FFileImportManager.FixedClientAdministrator)+"\t"+AttributeSetToStrEnabled(FFileImportManager.FixedClientAdministrator)+"\r\n";
			s = s+"FixedAreaAdministrator "+"\t"+AttributeSetToStrVisible(FFileImportManager.FixedAreaAdministrator)+"\t"+AttributeSetToStrChecked(FFileImportManager.FixedAreaAdministrator)+"\t"+AttributeSetToStrEnabled(FFileImportManager.FixedAreaAdministrator)+"\r\n";
			s = s+"FixedOperationAdministrator "+"\t"+AttributeSetToStrVisible(FFileImportManager.FixedOperationAdministrator)+"\t"+AttributeSetToStrChecked(FFileImportManager.FixedOperationAdministrator)+"\t"+AttributeSetToStrEnabled(FFileImportManager.FixedOperationAdministrator)+"\r\n";
			s = s+"Klientansvarig: "+ClientResponsibleComboBox.Text+"\r\n";
			s = s+"Momentsansvarig: "+OperationResponsibleComboBox.Text+"\r\n";
			s = s+" "+"\r\n";
        	if (FFileImportManager.ClientAdministrator != null)
                       {
                       s = s+"ClientAdministrator Name="+FFileImportManager.ClientAdministrator.Name;
                       s = s+" Signature="+FFileImportManager.ClientAdministrator.Signature;
                       s = s+" PersonID="+FFileImportManager.ClientAdministrator.PersonGuid+"\r\n";
                       }
       		else
           		s = s+"ClientAdministrator: Not assigned"+"\r\n";
			if (FFileImportManager.OperationAdministrator != null)
                        {
                       s = s+"OperationAdministrator Name="+FFileImportManager.OperationAdministrator.Name;
                       s = s+" Signature="+FFileImportManager.OperationAdministrator.Signature;
                       s = s+" PersonID="+FFileImportManager.OperationAdministrator.PersonGuid+"\r\n";
                        }
		       	else
           			s = s+"OperationAdministrator: Not assigned"+"\r\n";
			Dialogs.ShowMessage(s);
			}

			public void CancelButtonClick(System.Object Sender)
			{
			// While an import or file scan is running, Cancel only raises FQuitTransfer. The
			// running loop sees the flag on its next callback, because WizardCallbackEvent pumps
			// messages so this click can be handled.
			if (FTransferInProgress)
				FQuitTransfer = true;
			else
           	Close();
			}

			public void FinishButtonClick(System.Object Sender)
			{
			if (!FTransferInProgress)
			{
				ProgressTitle.Caption = "";
				// The bar maximum starts at the file count from the scan. WizardCallbackEvent may
				// reset it when the manager reports a new phase with a count.
				ProgressBar.Max = FFileImportManager.FileList.Count;
				ReadFileProgressPanel.Visible = true;
				FTransferInProgress = true;
				FinishButton.Enabled = false;
				PrevButton.Enabled = false;
				// Repaints before the blocking import call, so the progress panel and disabled
				// buttons show before work starts.
				Refresh();
				TScreenCursorStack.PushScreenCursor(Controls.crHourGlass);
				try
				{
                        FFileImportManager.ImportFiles(Sender, WizardCallbackEvent);
                }
				finally
				{
				// The finally block restores the cursor and clears the flag even if ImportFiles
				// throws. In that case the exception skips the move to the finish page below.
				TScreenCursorStack.PopScreenCursor();
				FTransferInProgress = false;
				}
				FinishButton.Enabled = true;
                // Reuses Next navigation. From the progress page GetFromToPageId yields
                // PAGE_FINISH, and ValidatePage accepts any page except the directory page.
                NextButtonClick(Sender);
			}
			}

			public void FormShow(System.Object Sender)
			{
			Button2.Visible = false;
			// Tabs are hidden, so users can change pages only through the wizard buttons.
			HideTabs();
			// Picks the first visible page among the first four. If none is visible, the wizard
			// opens straight on the progress page, whose preparation writes settings and scans
			// files.
			if (IsPageVisible(PAGE_SELECT_DIRECTORY))
				FStartPage = PAGE_SELECT_DIRECTORY;
			else
				if (IsPageVisible(PAGE_FIELDS))
					FStartPage = PAGE_FIELDS;
				else
					if (IsPageVisible(PAGE_RULES))
						FStartPage = PAGE_RULES;
					else
						if (IsPageVisible(PAGE_RESPONSIBLE))
         					FStartPage = PAGE_RESPONSIBLE;
                        else
							FStartPage = PAGE_PROGRESS;
			PreparePageBeforeShow(FStartPage, true);
			}

			public void HideTabs()
			{
			// Loop over every page index from 0 to PageCount - 1. When there are no pages, the
			// guard skips the loop.
			int NegStep = 0;
			int StopValue = (PageControl1.PageCount - 1);
			int I = NegStep;
			if (I <= StopValue)
			{
				StopValue = (StopValue + 1);
				do
				{
					PageControl1.get_Pages(I).TabVisible = false;
					I = I + 1;
				} while (!(I == StopValue));
			}
         }

			public void NextButtonClick(System.Object Sender)
			{
			int CurrentPage = 0;
			int NewPage = 0;
			bool CancelAction = false;
			// The target page is worked out before validation, but nothing changes until the
			// current page passes and the manager's OnBeforePageChange handler has not set
			// CancelAction.
			GetFromToPageId(ref CurrentPage, ref NewPage, true);
			if (ValidatePage(PageControl1.ActivePageIndex))
			{
				if (FFileImportManager.get_OnBeforePageChange() != null)
				{
					FFileImportManager.get_OnBeforePageChange()(FFileImportManager, CurrentPage, NewPage, ref CancelAction);
					if (CancelAction)
						return;
				}
				PreparePageBeforeShow(NewPage, true);
			}
			}

			public void PrevButtonClick(System.Object Sender)
			{
			bool CancelAction = false;
			int CurrentPage = 0;
			int NewPage = 0;
			// Going back skips validation. The manager's page-change handler can still veto the
			// move.
			GetFromToPageId(ref CurrentPage, ref NewPage, false);
			if (FFileImportManager.get_OnBeforePageChange() != null)
			{
				FFileImportManager.get_OnBeforePageChange()(FFileImportManager, CurrentPage, NewPage, ref CancelAction);
				if (CancelAction)
					return;
			}
			PreparePageBeforeShow(NewPage, false);
			}

			public bool ValidatePage(int Page)
			{
			bool _ValidatePage;
			_ValidatePage = true;
			// Only the directory page is checked. The source folder must exist. The error folder
			// may be blank, but if it has text that folder must exist too.
			if (Page == PAGE_SELECT_DIRECTORY)
			{
                _ValidatePage = TextValid(PathEdit);
				if (_ValidatePage == true)
				{
					       // TextValid also rewrites the edit: it trims the text and adds a
					       // trailing backslash.
					       if ((SysUtils.Trim(ErrorFilePathEdit.Text) != SysUtils.EmptyStr)
                           && (! TextValid(ErrorFilePathEdit))){
                		           _ValidatePage = false; }
				}
			}
			return _ValidatePage;
			}

			public void PreparePageBeforeShow(int Page, bool MovingForward)
			{
			// Cleared for every page so a title left over from a scan or import does not show on
			// the next page.
			ProgressTitle.Caption = "";
			switch (Page)
			{
				case PAGE_RESPONSIBLE:
					// Administrator lists are filled only when moving forward.
					// FillAdministratorComboBox also returns early once a combo has items, so the
					// first fill and the selection made then are kept.
					if (MovingForward)
					{
						// Both buttons stay disabled while the lists fill. The finally block turns
						// them back on even if filling fails.
						NextButton.Enabled = false;
						PrevButton.Enabled = false;
						try
						{
							FillAdministratorComboBox(ref ClientResponsibleComboBox);
							FillAdministratorComboBox(ref OperationResponsibleComboBox);
						}
						finally
						{
                            NextButton.Enabled = true;
                            PrevButton.Enabled = true;
						}
					}
					break;
				case PAGE_PROGRESS:
						// This is the only place form state is copied into the manager, before
						// ReadListOfFiles uses the paths, masks and flags. FTransferInProgress
						// lets Cancel reach a scan in progress.
						try
						{
							TScreenCursorStack.PushScreenCursor(Controls.crHourGlass);
							FTransferInProgress = true;
							UpdateRulesAndFields();
							ProgressTitle.Caption = BelviVikStrings.Units.BelviVikStrings.WizardReadingFilesStr;
							Refresh();
							FFileImportManager.ReadListOfFiles();
							CountFilesLabel.Caption  = SysUtils.IntToStr(FFileImportManager.FileList.Count);
						}
						finally
						{
							ProgressTitle.Caption = "";
							FTransferInProgress = false;
							TScreenCursorStack.PopScreenCursor();
						}
					break;
				case PAGE_FINISH:
					// Shows the counters the manager kept during ImportFiles and prepares the log
					// form's report for the Open log button.
					TotalFilesCountLabel.Caption = SysUtils.IntToStr(FFileImportManager.FileCount);
					SucceededFilesCountLabel.Caption = SysUtils.IntToStr(FFileImportManager.FileCountImportedOk);
					SucceededOlderFYFilesCountLabel.Caption = SysUtils.IntToStr(FFileImportManager.FileCountImportedOlderFYOk);
                  			FailedFilesCountLabel.Caption = SysUtils.IntToStr(FFileImportManager.FileCountNotImported);
					FFileImportLogForm.InitReport();
					break;
			}
			// The page becomes active only after its preparation, so a preparation that throws
			// leaves the previous page shown.
			PageControl1.ActivePageIndex = Page;
			}

			public void ExcludeExistingFilesCheckBoxClick(System.Object Sender)
			{
			// The help panel shows only while existing files are not excluded.
			EmbeddedHelpPanel.Visible = ! ExcludeExistingFilesCheckBox.Checked;
			}

			public void FormDestroy(System.Object Sender)
			{
			// Frees the log form created by InitLogDialog. The form was created with this wizard
			// as owner.
			if (FFileImportLogForm != null)
 				 FFileImportLogForm.Free();
			}

			public void BrowseErrorFilesButtonClick(System.Object Sender)
			{
		 	string InitialDir = "";
			// Same behaviour as BrowseButtonClick, applied to the error-file folder.
			if (SysUtils.DirectoryExists(ErrorFilePathEdit.Text) == true)
   				InitialDir = SysUtils.Trim(ErrorFilePathEdit.Text);


			if (TShowPath.ShowPathDlgWithStaticText(ref InitialDir,"", ""))
				ErrorFilePathEdit.Text = InitialDir;
			}

			public void FiscalYearLimitCheckBoxClick(System.Object Sender)
			{
			// Shows the year spinner only while the limit is switched on. InitWizard calls this
			// directly to sync the panel after loading the checkbox.
			FiscalYearLimitUpDownPanel.Visible = FiscalYearLimitCheckBox.Checked;
         }

			private bool IsPageVisible(int PageIndex)
			{
			// Maps the tab index to a TWizardPages value and tests that bit in the manager's
			// PagesVisible byte. Values of 8 or more cannot fit the byte and count as hidden.
			// Example: value 2 gives mask 1 << 2 = 4; PagesVisible 5 (binary 101) gives 5 & 4 = 4,
			// so the page is visible.
			TWizardPages Page = FileImportWizardFormUnit.Units.FileImportWizardFormUnit.AllPagesArray[PageIndex];
			return ((byte)Page < 8) && ((((byte)FFileImportManager.PagesVisible) & (1 << (byte)Page)) != 0);
			}

			internal void GetFromToPageId(ref int PageFrom, ref int PageTo, bool MoveForward)
			{
			PageFrom = PageControl1.ActivePageIndex;
			if (MoveForward)
			{
				// Forward moves skip hidden pages only below PAGE_PROGRESS. Example: active page 0
				// with pages 1 and 2 hidden and 3 visible gives 3. From page 4 the loop does not
				// run, so the result is 5, the finish page.
				PageTo = PageControl1.ActivePageIndex + 1;
				while ((PageTo < PAGE_PROGRESS) && !IsPageVisible(PageTo))
					PageTo = PageTo + 1;
			}
			else if (PageControl1.ActivePageIndex > 0)
			{
				// Backward moves step down past hidden pages. On page 0 the target stays 0.
				PageTo = PageControl1.ActivePageIndex - 1;
				while ((PageTo >= 0) && !IsPageVisible(PageTo))
					PageTo = PageTo - 1;
			}
			else
				PageTo = 0;
			}

			internal void InitCheckboxListElement(TCheckListBox ChkList, TWizardAttributeSet WizardAttr, string FieldText)
			{
			// Only visible attributes get a list item, so item positions do not match attributes.
			// UpdateRulesAndFields therefore matches items by their caption text.
			if (FFileImportManager.IsVisible(WizardAttr))
			{
				ChkList.AddItem(FieldText, null);
				// Uses Count - 1 because AddItem appends, so the item just added is always the
				// last one.
				ChkList.set_ItemEnabled(ChkList.Count - 1, FFileImportManager.IsEnabled(WizardAttr));
				if (FFileImportManager.IsChecked(WizardAttr))
					ChkList.set_State(ChkList.Count - 1, TCheckBoxState.cbChecked);
				else
					ChkList.set_State(ChkList.Count - 1, TCheckBoxState.cbUnchecked);
			}
			}

			internal void InitControl(TControl Ctrl, TWizardAttributeSet WizardAttr)
			{
			// Turns the manager's Visible and Enabled flags into control properties. Checked
			// applies only to check boxes and radio buttons.
			Ctrl.Visible = FFileImportManager.IsVisible(WizardAttr);
			Ctrl.Enabled = FFileImportManager.IsEnabled(WizardAttr);
			if (Ctrl is TCheckBox)
				(Ctrl as TCheckBox).Checked = FFileImportManager.IsChecked(WizardAttr);
			if (Ctrl is TRadioButton)
				(Ctrl as TRadioButton).Checked = FFileImportManager.IsChecked(WizardAttr);
			}

			internal void InitWizard()
			{
			// Must run after FFileImportManager is set and before the form is shown. OpenWizard
			// calls it in that order.
			LabelTitle.Caption = SysUtils.Format(BelviVikStrings.Units.BelviVikStrings.FileImportTitleStr,
				new object[] { BelviVikStrings.Units.BelviVikStrings.FileImportApplicationNameDefaultStr });
			if (IsPageVisible(PAGE_SELECT_DIRECTORY))
			{
				// A saved folder that no longer exists falls back to the process's current
				// directory.
				if (SysUtils.DirectoryExists(FFileImportManager.FilePath))
					PathEdit.Text = FFileImportManager.FilePath;
				else
					PathEdit.Text = SysUtils.GetCurrentDir();
				if (SysUtils.DirectoryExists(FFileImportManager.ErrorFilePath))
					ErrorFilePathEdit.Text = FFileImportManager.ErrorFilePath;
				else
					ErrorFilePathEdit.Text = SysUtils.EmptyStr;
				InitControl(IncludeSubFoldersCheckBox, FFileImportManager.IncludeSubFolders);
				InitControl(FiscalYearLimitCheckBox, FFileImportManager.UseFiscalYearLimit);
				// The panel's flags come from the same attribute as the checkbox. The next call
				// then sets its visibility from the checkbox's Checked state.
				InitControl(FiscalYearLimitUpDownPanel, FFileImportManager.UseFiscalYearLimit);
				FiscalYearLimitCheckBoxClick(null);
				// The stored limit goes into the spinner only if it is at least the spinner
				// minimum. Otherwise the position set at design time stays.
				if (FFileImportManager.FiscalYearLimit >= FiscalYearLimitUpDown.Min)
					FiscalYearLimitUpDown.Position = (short)FFileImportManager.FiscalYearLimit;
				InitControl(ExcludeExistingFilesCheckBox, FFileImportManager.ExcludeExistingClients);
				ErrorFilePathEdit.Text = SysUtils.EmptyStr;
			}
			if (IsPageVisible(PAGE_FIELDS))
			{
				FieldsCheckListBox.Items.Clear();
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataBasic, BelviVikStrings.Units.BelviVikStrings.TransferDataBasicInfoStr);
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataContact, BelviVikStrings.Units.BelviVikStrings.TransferDataContactInfoStr);
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataPerson, BelviVikStrings.Units.BelviVikStrings.TransferDataPersonInfoStr);
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataBusiness, BelviVikStrings.Units.BelviVikStrings.TransferDataBusinessInfoStr);
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataFiscal, BelviVikStrings.Units.BelviVikStrings.TransferDataFiscalInfoStr);
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataAuditSpecific, BelviVikStrings.Units.BelviVikStrings.TransferDataAuditInfoStr);
				InitCheckboxListElement(FieldsCheckListBox, FFileImportManager.DataGroupSpecific, BelviVikStrings.Units.BelviVikStrings.TransferDataGroupInfoStr);
			}
			if (IsPageVisible(PAGE_RULES))
			{
				InitControl(AddClientRadioButton, FFileImportManager.RuleAddClientIfNaturalPersonExist);
				// Each rule has two radio buttons but only one attribute. The partner button takes
				// the opposite checked state and the same enabled state.
				ConnectToExisitingClientRadioButton.Checked = !AddClientRadioButton.Checked;
				ConnectToExisitingClientRadioButton.Enabled = AddClientRadioButton.Enabled;
				ConnectToClientPanel.Visible = AddClientRadioButton.Visible;
				InitControl(AlwaysOverwriteRadioButton, FFileImportManager.RuleAlwaysOverwrite);
				OnlyAddWhenEmptyRadioButton.Checked = !AlwaysOverwriteRadioButton.Checked;
				OnlyAddWhenEmptyRadioButton.Enabled = AlwaysOverwriteRadioButton.Enabled;
				AlwaysOverwritePanel.Visible = AlwaysOverwriteRadioButton.Visible;
				// When the add-client rule is hidden, the overwrite panel moves up into its place
				// so there is no gap.
				if (!AddClientRadioButton.Visible)
					AlwaysOverwritePanel.Top = ConnectToClientPanel.Top;
			}
			if (IsPageVisible(PAGE_RESPONSIBLE))
			{
				InitControl(ClientResponsibleCheckBox, FFileImportManager.FixedClientAdministrator);
				InitControl(OperationResponsibleCheckBox, FFileImportManager.FixedOperationAdministrator);
			}
			// Summary captions get a trailing colon, and their numbers are filled in on the finish
			// page.
			TotalFilesLabel.Caption = BelviVikStrings.Units.BelviVikStrings.TotalFilesTitleStr + ":";
			SucceededFilesLabel.Caption = BelviVikStrings.Units.BelviVikStrings.SucceededFilesTitleStr + ":";
			SucceededOlderFYFilesLabel.Caption = BelviVikStrings.Units.BelviVikStrings.SucceededOlderFYFilesTitleStr + ":";
			FailedFilesLabel.Caption = BelviVikStrings.Units.BelviVikStrings.FailedFilesTitleStr + ":";
			InitLogDialog();
			}

			internal void InitLogDialog()
			{
			FFileImportLogForm = new TFileImportLogForm(this, FFileImportManager);
			}

			internal void UpdateRulesAndFields()
			{
			if (IsPageVisible(PAGE_SELECT_DIRECTORY))
			{
				// Reverses InitWizard: each visible page's controls are written back into the
				// manager. Settings on hidden pages keep whatever the manager already held.
				FFileImportManager.FilePath = PathEdit.Text;
				FFileImportManager.ErrorFilePath = ErrorFilePathEdit.Text;
				FFileImportManager.IncludeSubFolders = GetWizardAttributeFromCtrl(IncludeSubFoldersCheckBox);
				if (FiscalYearLimitCheckBox.Checked)
					FFileImportManager.FiscalYearLimit = FiscalYearLimitUpDown.Position;
				else
					FFileImportManager.FiscalYearLimit = 1000;
				FFileImportManager.ExcludeExistingClients = GetWizardAttributeFromCtrl(ExcludeExistingFilesCheckBox);
				// The folder option is always set to copying, whatever the manager held before.
				FFileImportManager.FolderOption = TFolderOption.foCopyFiles;
			}
			if (IsPageVisible(PAGE_FIELDS))
			{
				for (int I = 0; I < FieldsCheckListBox.Count; I++)
				{
					string FieldText = FieldsCheckListBox.Items.get_Strings(I);
					bool FieldChecked = FieldsCheckListBox.get_Checked(I);
					// Items are matched by caption because the list holds only visible attributes.
					// An item whose caption matches none of these strings is ignored.
					if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataBasicInfoStr)
						FFileImportManager.DataBasic = GetChecked(FFileImportManager.DataBasic, FieldChecked);
					else if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataContactInfoStr)
						FFileImportManager.DataContact = GetChecked(FFileImportManager.DataContact, FieldChecked);
					else if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataFiscalInfoStr)
						FFileImportManager.DataFiscal = GetChecked(FFileImportManager.DataFiscal, FieldChecked);
					else if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataBusinessInfoStr)
						FFileImportManager.DataBusiness = GetChecked(FFileImportManager.DataBusiness, FieldChecked);
					else if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataPersonInfoStr)
						FFileImportManager.DataPerson = GetChecked(FFileImportManager.DataPerson, FieldChecked);
					else if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataAuditInfoStr)
						FFileImportManager.DataAuditSpecific = GetChecked(FFileImportManager.DataAuditSpecific, FieldChecked);
					else if (FieldText == BelviVikStrings.Units.BelviVikStrings.TransferDataGroupInfoStr)
						FFileImportManager.DataGroupSpecific = GetChecked(FFileImportManager.DataGroupSpecific, FieldChecked);
				}
			}
			if (IsPageVisible(PAGE_RULES))
			{
				FFileImportManager.RuleAddClientIfNaturalPersonExist = GetWizardAttributeFromCtrl(AddClientRadioButton);
				FFileImportManager.RuleAlwaysOverwrite = GetWizardAttributeFromCtrl(AlwaysOverwriteRadioButton);
			}
			if (IsPageVisible(PAGE_RESPONSIBLE))
			{
				// GetChecked changes only the Checked bit, so the manager's Visible and Enabled
				// flags for these fixed settings stay as they were.
				FFileImportManager.FixedClientAdministrator = GetChecked(FFileImportManager.FixedClientAdministrator, ClientResponsibleCheckBox.Checked);
				// The operation checkbox controls both the area and the operation flags.
				FFileImportManager.FixedAreaAdministrator = GetChecked(FFileImportManager.FixedAreaAdministrator, OperationResponsibleCheckBox.Checked);
				FFileImportManager.FixedOperationAdministrator = GetChecked(FFileImportManager.FixedOperationAdministrator, OperationResponsibleCheckBox.Checked);
				// Combo positions map straight onto AdministratorList because
				// FillAdministratorComboBox adds entries in list order. An index of -1 leaves the
				// manager's current administrator unchanged.
				if (ClientResponsibleComboBox.ItemIndex != -1)
					FFileImportManager.ClientAdministrator = FFileImportManager.AdministratorList.get_Items(ClientResponsibleComboBox.ItemIndex) as TTiAdministratorInfo;
				if (OperationResponsibleComboBox.ItemIndex != -1)
				{
					// The operation combo also sets the area administrator.
					FFileImportManager.AreaAdministrator = FFileImportManager.AdministratorList.get_Items(OperationResponsibleComboBox.ItemIndex) as TTiAdministratorInfo;
					FFileImportManager.OperationAdministrator = FFileImportManager.AdministratorList.get_Items(OperationResponsibleComboBox.ItemIndex) as TTiAdministratorInfo;
				}
			}
			}

			internal void WizardCallbackEvent(TFileImportManager Sender, ref bool Quit, int Value, string InitTitle = "")
			{
			// The manager calls this during scans and imports. Setting Quit through the ref
			// parameter is how a Cancel click stops its loop.
			if (FQuitTransfer)
				Quit = true;
			if (Quit)
				ProgressBar.Position = 0;
			else if (!string.IsNullOrEmpty(InitTitle))
			{
				ProgressTitle.Caption = InitTitle;
				if (Value > 0)
				{
					ProgressBar.Max = Value;
					ProgressBar.Position = 0;
					ProcessedFilesCountLabel.Caption = "0";
				}
			}
			else
			{
				// Without a title, Value is the number processed so far. The bar moves one step
				// and the label shows the number.
				ProgressBar.StepIt();
				ProcessedFilesCountLabel.Caption = SysUtils.IntToStr(Value);
			}
			Refresh();
			// Pumping messages keeps the form repainting during the blocking import and lets the
			// Cancel click set FQuitTransfer.
			Forms.Application.ProcessMessages();
			}

			internal TWizardAttributeSet GetChecked(TWizardAttributeSet FieldAttributeSet, bool isChecked)
			{
			// Changes only the Checked bit and keeps the other flags. Example: Visible|Enabled
			// with isChecked true gives Visible|Enabled|Checked, and with false gives
			// Visible|Enabled.
			if (isChecked)
				return FieldAttributeSet | TWizardAttributeSet.Checked;
			else
				return FieldAttributeSet & ~TWizardAttributeSet.Checked;
			}

			internal TWizardAttributeSet GetWizardAttributeFromCtrl(TControl Ctrl)
			{
			// Builds the set from scratch from the control's current state. A hidden, disabled and
			// unchecked control gives an empty set, so flags held earlier by the manager are not
			// kept.
			TWizardAttributeSet Result = 0;
			if (Ctrl.Visible)
				Result |= TWizardAttributeSet.Visible;
			if (Ctrl.Enabled)
				Result |= TWizardAttributeSet.Enabled;
			if ((Ctrl is TCheckBox) && (Ctrl as TCheckBox).Checked)
				Result |= TWizardAttributeSet.Checked;
			if ((Ctrl is TRadioButton) && (Ctrl as TRadioButton).Checked)
				Result |= TWizardAttributeSet.Checked;
			return Result;
			}

			internal void FillAdministratorComboBox(ref TComboBox Cbo)
			{
			// A combo that already has items is left alone, keeping the user's earlier choice.
			if (Cbo.Items.Count <= 0)
			{
				Cbo.Clear();
				int SelectedIndex = 0;
				for (int I = 0; I < FFileImportManager.AdministratorList.Count; I++)
				{
					TTiAdministratorInfo Administrator = FFileImportManager.AdministratorList.get_Items(I) as TTiAdministratorInfo;
					Cbo.AddItem(SysUtils.Trim(Administrator.Signature) + " - " + Administrator.Name, null);
					// Preselects the administrator whose trimmed signature matches the connected
					// administrator's name. With no match, the first entry is selected.
					if (SysUtils.Trim(Administrator.Signature) == SysUtils.Trim(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorName))
						SelectedIndex = I;
				}
				Cbo.ItemIndex = SelectedIndex;
			}
			}

			internal void EnableControls(int Page)
			{
			// Prev shows after the start page except on the finish page. Next shows on the
			// settings pages before the progress page. Finish shows only on the progress page. A
			// running transfer disables all three.
			PrevButton.Visible = (FStartPage < Page) && (Page != PAGE_FINISH);
			NextButton.Visible = (Page < PAGE_PROGRESS) || (Page > PAGE_FINISH);
			FinishButton.Visible = (Page == PAGE_PROGRESS);
			PrevButton.Enabled = !FTransferInProgress;
			NextButton.Enabled = !FTransferInProgress;
			FinishButton.Enabled = !FTransferInProgress;
			// On the finish page Cancel becomes a close button. Its handler still closes the form
			// because no transfer is running then.
			if (Page == PAGE_FINISH)
				CancelButton.Caption = BelviVikStrings.Units.BelviVikStrings.WizardCloseButtonStr;
			else
				CancelButton.Caption = BelviVikStrings.Units.BelviVikStrings.WizardAbortButtonStr;
			}

			public static void OpenWizard(TFileImportManager WizardControler)
			{
			// Created without an owner, so the finally block frees it even when initialisation or
			// the modal dialog throws.
			TFileImportWizardForm Wizard = new TFileImportWizardForm(null);
			try
			{
				Wizard.FFileImportManager = WizardControler;
				Wizard.InitWizard();
				Wizard.ShowModal();
			}
			finally
			{
				Wizard.Free();
			}
			}

			private static bool TextValid(TEdit Edit)
			{
			bool Result = true;
			// Normalises the text in place. Example: "  C:\Data " becomes "C:\Data\".
			Edit.Text = SysUtils.Trim(Edit.Text);
			string Text = Edit.Text;
			if ((Text == null) || !Text.EndsWith("\\", StringComparison.Ordinal))
				Edit.Text = Edit.Text + "\\";
			// Blank input becomes "\" after normalising, and it is rejected the same way as a
			// missing folder: the user sees a message and focus returns to the edit.
			if ((Edit.Text == "\\") || !SysUtils.DirectoryExists(Edit.Text))
			{
				Dialogs.ShowMessage(BelviVikStrings.Units.BelviVikStrings.DirectoryDoNotExistStr);
				Edit.SetFocus();
				Result = false;
			}
			return Result;
			}

			private static string AttributeSetToStrVisible(TWizardAttributeSet FieldAttributeSet)
			{
			// This and the next two helpers turn one flag of an attribute set into a text fragment
			// for the Button2Click report.
			if ((FieldAttributeSet & TWizardAttributeSet.Visible) != 0)
				return " Visible,";
			else
				return " Not Visible,";
			}

			private static string AttributeSetToStrChecked(TWizardAttributeSet FieldAttributeSet)
			{
			if ((FieldAttributeSet & TWizardAttributeSet.Checked) != 0)
				return " Checked,";
			else
				return " Not Checked,";
			}

			private static string AttributeSetToStrEnabled(TWizardAttributeSet FieldAttributeSet)
			{
			if ((FieldAttributeSet & TWizardAttributeSet.Enabled) != 0)
				return " Enabled";
			else
				return " Not Enabled";
			}
		}
}
