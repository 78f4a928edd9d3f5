/*
 * Shows account balances for one financial year on one tab and an account-by-period matrix on
 * another, with an optional detail panel below that lists ledger entries and the journal entries
 * behind them. SetModel must run before ViewOpen, because ViewOpen finds the storage unit through
 * FModel and then creates and wires the detail viewers. Selection then flows from the list or
 * matrix into the ledger viewer, and from a chosen ledger entry into either the journal viewer or
 * the unknown-ledger viewer. The storage unit's local language decides which import controls, SRU
 * columns and internal-account options appear. An idle handler keeps button states and the shared
 * check-sum strings current, and CheckIfNotZeroCheckSum reads those strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using DataModelTypes;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace AccountsBalancesDocumentViewUnit
{
	[TUnitName("AccountsBalancesDocumentViewUnit")]
	public partial class TAccountsBalancesFrame : TFrame, IMEPView, IMEPModelNotification
	{

		
		/// <summary>
		/// Designer-created controls and actions. Their event handlers are the public methods
		/// below, so renaming a control or handler also means changing the form definition.
		/// </summary>
		public TActionList ActionList1;
		public TAction ShowDetailInfoAction;
		public TPanel DetailPanel;
		public TImageList ImageList;
		public TSplitter Splitter1;
		public TPanel TopPanel;
		public TPageControl PageControl;
		public TTabSheet AccountBalanceTabSheet;
		public TPanel ButtonsPanel;
		public TButton DeleteAccountButton;
		public TButton DeleteAllAccountButton;
		public TButton EditAccountButton;
		public TButton AddAccountButton;
		public TButton Edit_SRU_Button;
		public AccountsManagerUIComponents.TAccountsListComponent AccountListAccountsListComponent;
		public TTabSheet AccountPeriodTabSheet;
		public TRichEdit HaveNotBoughtModuleInfoRichEdit;
		public TPanel ToolbarPanel;
		public TLabel Label1;
		public AMFinancialYearComboBoxUnit.TAMFinancialYearComboBox AMFinancialYearComboBox1;
		public TCheckBox HideZeroAccountsCheckBox;
		public TCheckBox ShowInternalCheckBox;
		public TBitBtn BitBtn1;
		public TButton EditAccountNumButton;
		public TBitBtn BitBtn2;
		public TPopupMenu PopupMenu1;
		public TMenuItem Importsaldofratekstfil1;
		public TMenuItem ImportSaft1;
		public TMenuItem ImportSIE1;
		public TImageList ImageList1;
		public TPanel Import_Panel;
		public TToolBar ToolBar1;
		public TToolButton ToolButton1;

		/// <summary>
		/// Storage unit for this view's model, looked up in ViewOpen. Most handlers cast it to
		/// TAuditStorageUnit, so it must be set before any button or idle handler runs.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

		/// <summary>
		/// Owns the OnIdle subscription created in the constructor. It is freed in Destroy, which
		/// also stops the idle callbacks.
		/// </summary>
		internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;

		/// <summary>
		/// Matrix viewer on the period tab. Like the other F*Viewer fields it is created in
		/// ViewOpen and freed and rebuilt in BitBtn2Click.
		/// </summary>
		internal AccountGroupViewerUnit.TAccountGroupViewer FAccountGroupViewer;

		internal AccountLedgerEntryViewerUnit.TAccountLedgerEntryViewer FLedgerEntryViewer;

		/// <summary>
		/// Splitter inside DetailPanel between the ledger viewer and the journal viewers. It is
		/// separate from the designer's Splitter1, which divides TopPanel from DetailPanel.
		/// </summary>
		internal Borland.Vcl.TSplitter FSplitter;

		internal JournalEntriesViewerUnit.TJournalEntriesViewer FJournalEntriesViewer;

		internal UnknownLedgerEntriesViewUnit.TUnknownLedgerEntriesViewer FUnknownLedgerEntriesViewer;

		/// <summary>
		/// True while the H&amp;B detail panel is shown. The balance tab only pushes an account
		/// into the ledger viewer while this is set.
		/// </summary>
		internal bool FShowAccountDetailInfo;

		/// <summary>
		/// Model passed in through SetModel. ViewOpen reads its ModelManager to find the storage
		/// unit.
		/// </summary>
		internal CYVEVIAModelUnit.TMEPModel FModel;

		/// <summary>
		/// Observers registered through IMEPView. It is created in the constructor and freed in
		/// Destroy.
		/// </summary>
		internal TInterfaceList FViewObserverList;

		
		/// <summary>
		/// Add, edit and delete on a single account are passed straight to the list component.
		/// UpdateButtons controls whether these buttons can be clicked.
		/// </summary>
		public void AddAccountButtonClick(object Sender)
		{
			AccountListAccountsListComponent.AddAccount();
		}

		public void EditAccountButtonClick(object Sender)
		{
			AccountListAccountsListComponent.ModifySelectedAccount();
		}

		public void DeleteAccountButtonClick(object Sender)
		{
			AccountListAccountsListComponent.DeleteSelectedAccount();
		}

		/// <summary>
		/// Asks for confirmation, then deletes every account returned by an unfiltered account
		/// query. An account that throws on deletion is skipped silently, and the loop moves on to
		/// the next index.
		/// </summary>
		public void DeleteAllAccountButtonClick(object Sender)
		{
			if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(999, "Är du säker på att du vill radera alla konton?", CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
			{
				var storageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
				var accMgr = storageUnit.AccountsManager;
				var query = accMgr.NewAccountQuery();
				var accountList = accMgr.GetAccountList(query);
				// The count is read again on each pass, and the list was fetched once before the
				// loop starts.
				for (int i = 0; i <= accountList.GetCount() - 1; i++)
				{
					try
					{
						var account = accountList.GetAccount(i);
						accMgr.DeleteAccount(account);
					}
					catch (Exception) // Account cannot be deleted!
					{
					}
				}
			}
		}

		/// <summary>
		/// Saves the choice in the settings section of the list component, so ViewOpen restores it
		/// next time. The matrix only lists internal accounts when it is built, so it is rebuilt
		/// when the period tab is showing.
		/// </summary>
		public void ShowInternalCheckBoxClick(object Sender)
		{
			AccountListAccountsListComponent.ShowInternalAccounts = ShowInternalCheckBox.Checked;
			CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool(AccountListAccountsListComponent.RegistrySection, "ShowInternalAccounts", ShowInternalCheckBox.Checked);
			if (object.Equals(PageControl.ActivePage, AccountPeriodTabSheet))
				PageControlChange(null);
		}

		/// <summary>
		/// Saved under the same settings section. ViewOpen reads it back with a default of true.
		/// </summary>
		public void HideZeroAccountsCheckBoxClick(object Sender)
		{
			AccountListAccountsListComponent.HideZeroAccounts = HideZeroAccountsCheckBox.Checked;
			CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool(AccountListAccountsListComponent.RegistrySection, "HideZeroAccounts", HideZeroAccountsCheckBox.Checked);
		}

		/// <summary>
		/// Runs on every application idle cycle. It refreshes the button states and formats both
		/// check sums with two decimals into unit-level strings, which CheckIfNotZeroCheckSum and
		/// other code read later.
		/// </summary>
		public void ApplicationEventsIdle(object Sender, ref bool Done)
		{
			UpdateButtons();
			AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit.CheckOpeningS = Borland.Vcl.Units.SysUtils.CurrToStrF(AccountListAccountsListComponent.OpeningCheckSum, TFloatFormat.ffNumber, 2);
			AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit.CheckClosingS = Borland.Vcl.Units.SysUtils.CurrToStrF(AccountListAccountsListComponent.ClosingCheckSum, TFloatFormat.ffNumber, 2);
		}

		/// <summary>
		/// Keeps the ledger viewer in step with the current selection. On the balance tab it uses
		/// the list component's year and shows the account only while the detail panel is on;
		/// otherwise -1 clears it. On the period tab it copies the matrix's year, period and
		/// account instead.
		/// </summary>
		public void AccountListAccountsListComponentActiveAccountChanged(AccountsManagerInterfaceUnit.IAccount Account)
		{
			if (object.Equals(PageControl.ActivePage, AccountBalanceTabSheet))
			{
				FLedgerEntryViewer.FinancialYearUniqueId = AccountListAccountsListComponent.FinancialYearUniqueId;
				if (Account != null && FShowAccountDetailInfo)
					FLedgerEntryViewer.AccountUniqueId = Account.GetUniqueId();
				else
					FLedgerEntryViewer.AccountUniqueId = -1;
			} else
			{
				// When the matrix year differs from the ledger year, the ledger follows it and the
				// matrix column widths are reset. This runs only on a real change.
				if (FLedgerEntryViewer.FinancialYearUniqueId != FAccountGroupViewer.FinancialYearUniqueId)
				{
					FLedgerEntryViewer.FinancialYearUniqueId = FAccountGroupViewer.FinancialYearUniqueId;
					FAccountGroupViewer.SetDefaultColumnWidth();
				}
				if ((FAccountGroupViewer.ActivePeriod != null))
					FLedgerEntryViewer.PeriodUniqueId = FAccountGroupViewer.ActivePeriod.GetUniqueId();
				else
					FLedgerEntryViewer.PeriodUniqueId = -1;
				if (FAccountGroupViewer.ActiveAccount != null)
					FLedgerEntryViewer.AccountUniqueId = FAccountGroupViewer.ActiveAccount.GetUniqueId();
				else
					FLedgerEntryViewer.AccountUniqueId = -1;
			}
		}

        /// <summary>
        /// Opens the SRU/account dialog for the selected account, and for the next one each time
        /// the dialog returns true. It stops when the dialog returns false or there is no next
        /// account. It does nothing while the file is shared or locked, or when there is no
        /// accounts manager.
        /// </summary>
        public void Edit_SRU_ButtonClick(object Sender)
        {
            AuditStorageUnit.TAuditStorageUnit FStorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;

            if (FStorageUnit.AccountsManager != null && !FStorageUnit.AccessManager.FileShared() && !FStorageUnit.UserControlHandler.LockAccountManipulation() && !FStorageUnit.UserHasLockedFile)
            {
                AccountsManagerInterfaceUnit.IAccount account;
                bool b;
                int UniqueID;

                // Account-manager observers are paused while the dialogs edit accounts. The
                // finally block starts them again even if a dialog throws.
                FStorageUnit.AccountsManager.StopObservers();

                try
                {
                    // The dialog works on a copy of the selected account, not on the list's own
                    // instance.
                    account = AccountListAccountsListComponent.SelectedAccountCopy;
                    b = true;
                    if (account != null)
                    {
                        while (b && account != null)
                        {
                            UniqueID = AccountListAccountsListComponent.FinancialYearUniqueId;

                            // The same financial year id is passed as both year arguments, so the
                            // edit is tied to the year shown in the list.
                            b = COAInfoFormUnit.TCOAInfoForm.ShowDialog(account,
                                                               FStorageUnit.AccountsManager,
                                                               COAInfoFormUnit.TAccountCommand.acModify,
                                                               true,
                                                               UniqueID,
                                                               UniqueID,
                                                               AccountListAccountsListComponent.ChartOfAccounts, false);
                            if (b)
                                account = AccountListAccountsListComponent.AccountsListFrame.GetNextAccount();
                        }
                    }


                }
                finally
                {
                    FStorageUnit.AccountsManager.StartObservers();
                }
            }//if
        }//Edit_SRU_ButtonClick


        /// <summary>
        /// Called by the tab control and also directly with null to rebuild the current tab. The
        /// balance tab sets up language-specific import controls and points the ledger viewer at
        /// the selected account with no period. The period tab rebuilds the matrix, or shows a
        /// notice when transaction analysis is not enabled.
        /// </summary>
        public void PageControlChange(object Sender)
        {
            if (String.Equals(PageControl.ActivePage, AccountBalanceTabSheet))
            {

                HideZeroAccountsCheckBox.Visible = true;
                // Norwegian uses the import panel with its popup menu, Danish uses the BitBtn2
                // import dialog, and Swedish uses neither. Any other language leaves both controls
                // as they were.
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage,"nor"))
                {
                    BitBtn2.Visible = false;
                    Import_Panel.Visible = true;
                }
                else if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "dan"))
                {
                    BitBtn2.Visible = true;
                    Import_Panel.Visible = false;
                }
                else if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "sve"))
                {
                    BitBtn2.Visible = false;
                    Import_Panel.Visible = false;
                }
                FLedgerEntryViewer.FinancialYearUniqueId = AccountListAccountsListComponent.FinancialYearUniqueId;
                // -1 means no period, so the ledger shows the account across the whole year.
                FLedgerEntryViewer.PeriodUniqueId = -1;
                if (AccountListAccountsListComponent.SelectedAccount != null)
                    FLedgerEntryViewer.AccountUniqueId = AccountListAccountsListComponent.SelectedAccount.GetUniqueId();
                else
                    FLedgerEntryViewer.AccountUniqueId = -1;

            }

            else if (String.Equals(PageControl.ActivePage, AccountPeriodTabSheet))
            {
                HideZeroAccountsCheckBox.Visible = false;
                BitBtn2.Visible = false;
                if (AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseTransactionAnalysis())
                {
                    HaveNotBoughtModuleInfoRichEdit.Visible = false;

                    // Column widths are reset only when the chosen year really changes.
                    // Re-entering the tab keeps any widths the user set.
                    if (FAccountGroupViewer.FinancialYearUniqueId != AMFinancialYearComboBox1.SelectedItemUniqueId)
                    {
                        FAccountGroupViewer.FinancialYearUniqueId = AMFinancialYearComboBox1.SelectedItemUniqueId;
                        FAccountGroupViewer.SetDefaultColumnWidth();
                    }
                    // The accounts are cleared before they are added again, so toggling
                    // ShowInternalCheckBox or the year does not duplicate rows.
                    FAccountGroupViewer.ClearAccounts();
                    FAccountGroupViewer.AddAccounts(ShowInternalCheckBox.Checked, true);
                    FLedgerEntryViewer.Init();
                    FJournalEntriesViewer.Init();

                }
                else
                {
                    HaveNotBoughtModuleInfoRichEdit.Visible = true;

                    ControlUtilsUnit.TCtrlUtils.SetRichEditFromHtml(ControlUtilsUnit.TCtrlUtils.jc.bqe, HaveNotBoughtModuleInfoRichEdit, 8, "<b>Konto-/månadsmatris är inte aktiverad</b>\r\n\r\nFör att ha tillgång till funktionen Konto-/månadsmatris behöver du ha programmet Transaktionsanalys installerat och aktiverat.\r\nKontakta våra säljare på tel 000-000 00 00 eller mejl salj@sales.example för mer information och beställning.");
                    // Centres a 400x350 notice in the frame and clamps it to the frame's size. For
                    // example, a 1000x800 frame gives left 300, top 225 and size 400x350. A
                    // 300-wide frame gives left 0 and width 300.
                    int left = (int)Math.Round(Borland.Vcl.Units.Math.Max((Width - 400) / 2d, 0d));
                    int top = (int)Math.Round(Borland.Vcl.Units.Math.Max((Height - 350) / 2d, 0d));
                    HaveNotBoughtModuleInfoRichEdit.SetBounds(left, top, (int)Math.Round((double)Borland.Vcl.Units.Math.Min(Width, 400)), (int)Math.Round((double)Borland.Vcl.Units.Math.Min(Height, 350)));

                    // Without the module the matrix is emptied and hidden, and both detail viewers
                    // are reset.
                    FAccountGroupViewer.ClearAccounts();
                    FAccountGroupViewer.Visible = false;
                    FLedgerEntryViewer.Init();
                    FJournalEntriesViewer.Init();
                }
            }
        }

        /// <summary>
        /// Toggles the H&amp;B detail panel. When hidden, TopPanel fills the frame. When shown,
        /// TopPanel is docked at the top and left 400 pixels short of the client height. For
        /// example, a client height of 900 gives a TopPanel of 500.
        /// </summary>
        public void ShowDetailInfoActionExecute(object Sender)
        {
            if (FShowAccountDetailInfo)
            {
                ShowDetailInfoAction.Caption = "Visa H&B";
                FShowAccountDetailInfo = false;
                ShowDetailInfoAction.ImageIndex = 1;
                TopPanel.Align = TAlign.alClient;
                Splitter1.Visible = false;
                DetailPanel.Visible = false;
            }
            else
            {
                ShowDetailInfoAction.Caption = "Dölj H&B";
                FShowAccountDetailInfo = true;
                ShowDetailInfoAction.ImageIndex = 4;
                TopPanel.Align = TAlign.alTop;

                TopPanel.Height = ClientHeight - 400;
                Splitter1.Visible = true;
                DetailPanel.Visible = true;
                // Both ids are reset first, so a tab with no selected account or period leaves the
                // ledger empty instead of showing stale data.
                FLedgerEntryViewer.AccountUniqueId = -1;
                FLedgerEntryViewer.PeriodUniqueId = -1;
                if (object.Equals(PageControl.ActivePage, AccountBalanceTabSheet))
                {
                    if (AccountListAccountsListComponent.SelectedAccount != null)
                    {
                        FLedgerEntryViewer.FinancialYearUniqueId = AccountListAccountsListComponent.FinancialYearUniqueId;
                        FLedgerEntryViewer.AccountUniqueId = AccountListAccountsListComponent.SelectedAccount.GetUniqueId();
                    }
                }
                else if (object.Equals(PageControl.ActivePage, AccountPeriodTabSheet))
                {
                    FLedgerEntryViewer.FinancialYearUniqueId = FAccountGroupViewer.FinancialYearUniqueId;
                    if (FAccountGroupViewer.ActivePeriod != null)
                        FLedgerEntryViewer.PeriodUniqueId = FAccountGroupViewer.ActivePeriod.GetUniqueId();
                    if (FAccountGroupViewer.ActiveAccount != null)
                        FLedgerEntryViewer.AccountUniqueId = FAccountGroupViewer.ActiveAccount.GetUniqueId();
                }

                // Splitter1 is moved to just below TopPanel so it stays between TopPanel and
                // DetailPanel after the realignment.
                Splitter1.Top = TopPanel.Height;
                DetailPanel.Repaint();
            }
        }

		/// <summary>
		/// A new year only triggers a rebuild on the period tab. The balance list is not refreshed
		/// here.
		/// </summary>
		public void AMFinancialYearComboBox1Click(object Sender)
		{
			if (object.Equals(PageControl.ActivePage, AccountPeriodTabSheet))
				PageControlChange(null);
		}

		/// <summary>
		/// When the detail panel resizes, the same minimum-height rules are applied as after a
		/// splitter drag.
		/// </summary>
		public void DetailPanelResize(object Sender)
		{
			DetailSplitterMoved(null);
		}

		/// <summary>
		/// Keeps TopPanel at least MinTopPanelHeight tall, then shrinks it if DetailPanel would be
		/// too short for both viewers. For example, with a 3-pixel splitter the detail panel needs
		/// 110+3+110=223; if it is 180, TopPanel loses 43.
		/// </summary>
		public void Splitter1Moved(object Sender)
		{
			if (TopPanel.Height < MinTopPanelHeight)
			{
				TopPanel.Height = MinTopPanelHeight;
				Splitter1.Top = TopPanel.Height;
			}

			int tmpHeight = MinLedgerViewHight + FSplitter.Height + MinJournalViewHight;
			if (DetailPanel.Height < tmpHeight)
				TopPanel.Height = TopPanel.Height - (tmpHeight - DetailPanel.Height);
		}

		/// <summary>
		/// Only acts when an account is selected. The dialog's result is split into lines as
		/// account ids, the list is reloaded, those ids are selected again and the storage unit is
		/// marked as changed.
		/// </summary>
		public void EditAccountNumButtonClick(object Sender)
		{
            if (AccountListAccountsListComponent.SelectedAccount != null)
            {
                Borland.Vcl.TStringList ids = new Borland.Vcl.TStringList();
                try
                {
                    ids.Text = ChangeAccountNoDlgUnit.TChangeAccountNoDlg.ShowDlg(ChangeAccountNoDlgUnit.TChangeAccountNoDlg.uh.cbf, AccountListAccountsListComponent.SelectedAccount.AccountId);
                    AccountListAccountsListComponent.RefreshAccountList();
                    AccountListAccountsListComponent.SelectedAccountIds = ids;
                    ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).AnythingChanged = true;
                    AccountListAccountsListComponent.SetFocus();
                }
                finally
                {
                    // The string list is freed in finally, so it is released even if the dialog or
                    // the refresh throws.
                    ids.Free();
                }
            }
		}

		/// <summary>
		/// After the Danish import dialog closes, the detail viewers and their splitter are freed
		/// and ViewOpen runs again, so all settings and bindings are rebuilt from the storage unit.
		/// </summary>
		public void BitBtn2Click(object Sender)
		{
			NoTextImportFormUnit.TNoTextImportForm.ShowDlg(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit);
			// ViewOpen creates the viewers and splitter again, so the current ones are freed first.
			if (FAccountGroupViewer != null)
				FAccountGroupViewer.Free();
			if (FLedgerEntryViewer != null)
				FLedgerEntryViewer.Free();
			if (FSplitter != null)
				FSplitter.Free();
			if (FJournalEntriesViewer != null)
				FJournalEntriesViewer.Free();
			if (FUnknownLedgerEntriesViewer != null)
				FUnknownLedgerEntriesViewer.Free();
			ViewOpen();
		}

		/// <summary>
		/// The three Norwegian import menu items only pass a named command to the application.
		/// </summary>
		public void Importsaldofratekstfil1Click(object Sender)
		{
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ExecuteCommand("ImportTextFileCommand");
		}

		public void ImportSaft1Click(object Sender)
		{
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ExecuteCommand("ImportSaftCommand");
		}

		public void ImportSIE1Click(object Sender)
		{
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ExecuteCommand("ImportSieCommand");
		}

		/// <summary>
		/// Each explicit IMEPView and IMEPModelNotification member forwards to an internal method
		/// of the same name, so code holding the frame class can call the logic directly.
		/// </summary>
		object DataModelTypes.IMEPView.GetInstance()
		{
			return this.GetInstance();
		}

		internal Object GetInstance() 
		{
			return this;
		}

		void DataModelTypes.IMEPView.Embed(TWinControl Container)
		{
			this.Embed(Container);
		}

		internal void Embed(TWinControl Container) 
		{
			RenmeNo.TMEPView.Embed(this, Container);
		}

		void DataModelTypes.IMEPView.Disembed()
		{
			this.Disembed();
		}

		internal void Disembed() 
		{
			RenmeNo.TMEPView.Disembed(this);
		}
		
		object DataModelTypes.IMEPView.GetModel()
		{
			return this.GetModel();
		}
		internal Object GetModel() 
		{
			return FModel;
		}

		void DataModelTypes.IMEPView.SetModel(object aModel, object aOptions)
		{
			this.SetModel(aModel, aOptions);
		}

		/// <summary>
		/// TMEPView.SetModel receives both the old and the new model before FModel is replaced.
		/// Destroy calls this with null to drop the model.
		/// </summary>
		internal void SetModel(Object aModel, Object aOptions) 
		{
			//aOptions: String				
			RenmeNo.TMEPView.SetModel(this, FModel, aModel);
			// The cast requires a TAccountsBalancesModel or null; any other model type throws
			// here.
			FModel = (AccountsBalancesUnit.TAccountsBalancesModel)aModel;
		}
		
		void DataModelTypes.IMEPView.ViewOpen()
		{
			this.ViewOpen();
		}

		/// <summary>
		/// Expects FModel to be set. It finds the matching storage unit by id, builds the matrix,
		/// ledger, splitter, journal and unknown-ledger viewers, and then sets up the list
		/// component from language and saved settings. BitBtn2Click runs it again after freeing the
		/// viewers.
		/// </summary>
		internal void ViewOpen() 
		{
			FAppStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(((AuditModelManagerUnit.TAuditModelManager)FModel.ModelManager).StorageUnit.Id);
			var storageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;

			var LLanguage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage;

            Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom); // PLATTAN

			FShowAccountDetailInfo = false;
			ShowDetailInfoAction.Caption = "Visa H&B";
			Splitter1.Visible = false;

            //*** AccountGroupViewer init* ****
            FAccountGroupViewer = new AccountGroupViewerUnit.TAccountGroupViewer(this);
			FAccountGroupViewer.Parent = AccountPeriodTabSheet;
			FAccountGroupViewer.Align = TAlign.alClient;
			FAccountGroupViewer.InUse = true;
			FAccountGroupViewer.ShowModeButtonVisible = false;
			FAccountGroupViewer.ShowColumnData = AccountGroupFrameUnit.TAccountGroupColumns.agcPeriodData;
			FAccountGroupViewer.ShowToolbar = false;
			FAccountGroupViewer.DataProvider = ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).GetDataProvider();
			FAccountGroupViewer.ColorOnOpeningBalanceColumn = (TColor)0xE0E0E0;
			FAccountGroupViewer.ColorOnClosingBalanceColumn = (TColor)0xE0E0E0;
            FAccountGroupViewer.CaptionColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom); // PLATTAN
            FAccountGroupViewer.OpeningBalanceCaptionColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom); // PLATTAN
            FAccountGroupViewer.ClosingBalanceCaptionColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom); // PLATTAN
            FAccountGroupViewer.SelectedRowColor = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom); // PLATTAN
            // Subtracting 0x202020 takes 0x20 from each of the three colour bytes when none of
            // them is below 0x20, which gives a darker version of the active-row colour. Adding
            // 0x080808 does the same in the other direction.
            FAccountGroupViewer.SelectedRowOpeningBalanceColor = (TColor)((int)ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom) - 0x202020); // PLATTAN
            FAccountGroupViewer.SelectedRowClosingBalanceColor = (TColor)((int)ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom) - 0x202020); // PLATTAN
            FAccountGroupViewer.SelectedRowAcitvePeriodsColor = (TColor)((int)ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom) + 0x080808); // PLATTAN
            FAccountGroupViewer.ColorOnPositivePeriodValues = (TColor)unchecked((int)0xFF000008); // clWindowText
			FAccountGroupViewer.ColorOnNegativePeriodValues = TColor.clRed;

			FAccountGroupViewer.ShowInThousands = true;
			FAccountGroupViewer.Decimals = 0;
			// All three matrix events call AccountsChangedEvent, which copies the matrix year,
			// period and account into the ledger viewer.
			FAccountGroupViewer.OnActiveAccountChange += AccountsChangedEvent;
			FAccountGroupViewer.OnFinancialYearChange += AccountsChangedEvent;
			FAccountGroupViewer.OnPeriodChange += AccountsChangedEvent;
			// The ledger viewer is locked under the same conditions that disable the account
			// buttons, plus a missing accounts manager.
			var Locked = storageUnit.AccessManager.FileShared() || storageUnit.UserControlHandler.LockAccountManipulation() || storageUnit.UserHasLockedFile || storageUnit.AccountsManager == null;

			//*** AccountLedgerEntryViewer init ****
			FLedgerEntryViewer = new AccountLedgerEntryViewerUnit.TAccountLedgerEntryViewer(this);
			FLedgerEntryViewer.Parent = DetailPanel;
			FLedgerEntryViewer.Align = TAlign.alTop;
			// The ledger viewer starts at half the detail panel's height. DetailSplitterMoved
			// later keeps it within the minimum sizes.
			FLedgerEntryViewer.Height = DetailPanel.Height / 2;
			FLedgerEntryViewer.OnActiveLedgerEntryChange += LedgerEntryChanged;
			FLedgerEntryViewer.OnFinancialYearChange += LedgerEntryChanged;
			FLedgerEntryViewer.DataProvider = storageUnit.GetDataProvider();
			FLedgerEntryViewer.Locked = Locked;
			FLedgerEntryViewer.Init();
			//*** AccountLedgerEntryViewer end ****

			//***Splitter init ****
			FSplitter = new TSplitter(this);
			FSplitter.Parent = DetailPanel;
			FSplitter.Top = FAccountGroupViewer.Top + FAccountGroupViewer.Height;
			FSplitter.Align = TAlign.alTop;
			// Dragging this splitter calls DetailSplitterMoved, which keeps both the ledger viewer
			// and the journal viewer at least 110 pixels high.
			FSplitter.OnMoved = DetailSplitterMoved;
            ColorStyleUnit.TColorStyle.InitSplitter(ColorStyleUnit.TColorStyle.hg.bom, FSplitter); // PLATTAN
            //*** Splitter end ****

            //*** JournalEntriesViewer init **
            FJournalEntriesViewer = new JournalEntriesViewerUnit.TJournalEntriesViewer(this);
			FJournalEntriesViewer.Parent = DetailPanel;
			FJournalEntriesViewer.Align = TAlign.alClient;
			FJournalEntriesViewer.DataProvider = storageUnit.GetDataProvider();
			//*** JournalEntriesViewer end **

            //*** UnknownLedgerEntriesViewer init **
            FUnknownLedgerEntriesViewer = new UnknownLedgerEntriesViewUnit.TUnknownLedgerEntriesViewer(this);
			FUnknownLedgerEntriesViewer.Parent = DetailPanel;
			FUnknownLedgerEntriesViewer.Align = TAlign.alClient;
			FUnknownLedgerEntriesViewer.DataProvider = storageUnit.GetDataProvider();
			FUnknownLedgerEntriesViewer.Visible = false;
			//*** UnknownLedgerEntriesViewer end **

			FAccountGroupViewer.AccountsManager = storageUnit.AccountsManager;
			FLedgerEntryViewer.AccountsManager = storageUnit.AccountsManager;
			FJournalEntriesViewer.AccountsManager = storageUnit.AccountsManager;
			FUnknownLedgerEntriesViewer.AccountsManager = storageUnit.AccountsManager;

            //**FORM objects
            ColorStyleUnit.TColorStyle.InitSplitter(ColorStyleUnit.TColorStyle.hg.bom, Splitter1); // PLATTAN
            DetailPanel.Visible = false;
			TopPanel.Align = TAlign.alClient;
			// This is the same condition Edit_SRU_ButtonClick checks again before it opens its
			// dialog.
			Edit_SRU_Button.Enabled = !storageUnit.AccessManager.FileShared() && !storageUnit.UserControlHandler.LockAccountManipulation() && !storageUnit.UserHasLockedFile && storageUnit.AccountsManager != null;
            // Danish and Norwegian files have no SRU codes, so the SRU button and every list
            // column whose field name contains SRUCode are hidden.
            if (SysUtils.AnsiSameText(LLanguage, "dan") || Borland.Vcl.Units.SysUtils.AnsiSameText(LLanguage, "nor"))
			{
				Edit_SRU_Button.Visible = false;
				AccountListAccountsListComponent.ChartOfAccounts = null;
				for (int i = 0; i <= AccountListAccountsListComponent.Columns.Count - 1; i++)
				{ // Where fieldname contains - SRUCode
					if ((Borland.Vcl.Units.StrUtils.AnsiContainsText(AccountListAccountsListComponent.Columns[i].DBName, "SRUCode")))
						AccountListAccountsListComponent.Columns[i].Visible = false;
				}
				AccountListAccountsListComponent.Columns.UpdateCols();
			}
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(LLanguage, "nor"))
				EditAccountNumButton.Visible = true;

            FLedgerEntryViewer.AccountsManager = storageUnit.AccountsManager;
            FLedgerEntryViewer.FinancialYearUniqueId = AccountListAccountsListComponent.FinancialYearUniqueId;

            AccountListAccountsListComponent.ChartOfAccounts = storageUnit.CountrySpecific;
            // From here on the language comes from this view's own storage unit, while the earlier
            // checks used the application's active storage unit.
            LLanguage = storageUnit.LocalLanguage;
			// Norwegian files do not use internal accounts, so that checkbox is hidden and the
			// hide-zero checkbox takes its position.
			AccountListAccountsListComponent.UseInternalAccounts = !Borland.Vcl.Units.SysUtils.AnsiSameText(LLanguage, "nor");
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(LLanguage, "nor"))
			{
				ShowInternalCheckBox.Visible = false;
				HideZeroAccountsCheckBox.Left = ShowInternalCheckBox.Left;
			}
			// Hide-zero defaults to true when nothing is saved yet; show-internal uses the
			// reader's own default.
			HideZeroAccountsCheckBox.Checked = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool(AccountListAccountsListComponent.RegistrySection, "HideZeroAccounts", true);
			ShowInternalCheckBox.Checked = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool(AccountListAccountsListComponent.RegistrySection, "ShowInternalAccounts");
			AccountListAccountsListComponent.ShowInternalAccounts = ShowInternalCheckBox.Checked;
			AccountListAccountsListComponent.HideZeroAccounts = HideZeroAccountsCheckBox.Checked;
			AccountListAccountsListComponent.AccountsManager = storageUnit.AccountsManager;
			AccountListAccountsListComponent.AccountsListFrame.AccountsListListView.Enabled = true;
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(LLanguage, "nor"))
			{
				BitBtn2.Visible = false;
				Import_Panel.Visible = true;
			} else if (SysUtils.AnsiSameText(LLanguage, "dan"))
			{
				BitBtn2.Visible = true;
				Import_Panel.Visible = false;
			} else if (SysUtils.AnsiSameText(LLanguage, "sve"))
			{
				BitBtn2.Visible = false;
				Import_Panel.Visible = false;
			}

			// The year combo is filled here. UpdateButtons enables the account buttons only once
			// it has items.
			AMFinancialYearComboBox1.Init();
			AccountListAccountsListComponent.ReadOnly = false;
			// Delete-all is always hidden after opening, so DeleteAllAccountButtonClick cannot be
			// reached from this screen.
			DeleteAllAccountButton.Visible = false;
		}
		void DataModelTypes.IMEPView.ViewClose(TViewResult ModalViewResult)
		{
			this.ViewClose(ModalViewResult);
		}

		internal void ViewClose(TViewResult ModalViewResult) 
		{
		}

		void DataModelTypes.IMEPView.SaveDataToModel()
		{
			this.SaveDataToModel();
		}

		internal void SaveDataToModel() 
		{
		}

        void DataModelTypes.IMEPModelNotification.ModelNotification(object Sender, int Command, object Value)
        {
            this.ModelNotification(Sender, Command, Value);
        }

        internal void ModelNotification(object Sender, int Command, object Value)
        {
        }

        void DataModelTypes.IMEPView.AddObserver(IMEPViewObserver Observer)
		{
			this.AddObserver(Observer);
		}

		internal void AddObserver(IMEPViewObserver Observer) 
		{
			// Observers are kept in an interface list. Adding the same observer twice stores it
			// twice.
			FViewObserverList.Add(Observer);
		}

		void DataModelTypes.IMEPView.RemoveObserver(IMEPViewObserver Observer)
		{
			this.RemoveObserver(Observer);
		}

		internal void RemoveObserver(IMEPViewObserver Observer) 
		{
			FViewObserverList.Remove(Observer);
		}

		/// <summary>
		/// Hands back the frame itself as the object reference.
		/// </summary>
		public void FreeInterface(out Object ObjectReference) 
		{
			ObjectReference = this;
		}

		//***Internal methods ***

		internal void UpdateButtons()
		{
			var storageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
			if (FAppStorageUnit != null)
			{
				if (storageUnit.AccessManager.FileShared() || storageUnit.UserControlHandler.LockAccountManipulation() || storageUnit.UserHasLockedFile)
				{
					AddAccountButton.Enabled = false;
					EditAccountButton.Enabled = false;
					DeleteAccountButton.Enabled = false;
					EditAccountNumButton.Enabled = false;
				}
				else
				{
					AddAccountButton.Enabled = (AMFinancialYearComboBox1.Items.Count > 0);
					EditAccountButton.Enabled = (AMFinancialYearComboBox1.Items.Count > 0);
					DeleteAccountButton.Enabled = (AMFinancialYearComboBox1.Items.Count > 0);
					EditAccountNumButton.Enabled = (AMFinancialYearComboBox1.Items.Count > 0);
				}
			}
		}

		/// <summary>
		/// Matrix events copy the matrix's year, period and account into the ledger viewer. A
		/// missing period or account becomes -1, which clears that filter.
		/// </summary>
		internal void AccountsChangedEvent(AccountGroupFrameUnit.TAccountGroupFrame Sender)
		{
			FLedgerEntryViewer.FinancialYearUniqueId = Sender.FinancialYearUniqueId;
			if ((Sender.ActivePeriod != null))
				FLedgerEntryViewer.PeriodUniqueId = Sender.ActivePeriod.GetUniqueId();
			else
				FLedgerEntryViewer.PeriodUniqueId = -1;
			if ((Sender.ActiveAccount != null))
				FLedgerEntryViewer.AccountUniqueId = Sender.ActiveAccount.GetUniqueId();
			else
				FLedgerEntryViewer.AccountUniqueId = -1;
		}

		/// <summary>
		/// Chooses which lower viewer to show. A selected ledger entry shows its journal entry.
		/// With no entry and no unknown-ledger period (-1), an empty journal viewer is shown.
		/// Otherwise the unknown-ledger viewer shows that period and account.
		/// </summary>
		internal void LedgerEntryChanged(AccountLedgerEntryFrameUnit.TAccountLedgerEntryFrame AccountLedgerEntryFrame)
		{
			FJournalEntriesViewer.AccountsManager = AccountLedgerEntryFrame.AccountsManager;
			if ((AccountLedgerEntryFrame.ActiveLedgerEntry != null))
			{
				FJournalEntriesViewer.JournalEntryUniqueId = AccountLedgerEntryFrame.ActiveLedgerEntry.GetJournalEntryUniqueId();
				FUnknownLedgerEntriesViewer.Visible = false;
				FJournalEntriesViewer.Visible = true;
			}
			else
			{
				FJournalEntriesViewer.JournalEntryUniqueId = -1;
				if ((AccountLedgerEntryFrame.ActiveUnknownLedgerPeriodUniqueId == -1))
				{
					FJournalEntriesViewer.Visible = true;
					FUnknownLedgerEntriesViewer.Visible = false;
				}
				else
				{
					FUnknownLedgerEntriesViewer.PeriodUniqueId = AccountLedgerEntryFrame.ActiveUnknownLedgerPeriodUniqueId;
					FUnknownLedgerEntriesViewer.AccountUniqueId = AccountLedgerEntryFrame.AccountUniqueId;
					FJournalEntriesViewer.Visible = false;
					FUnknownLedgerEntriesViewer.Visible = true;
				}
			}
		}

		/// <summary>
		/// Returns early until ViewOpen has created all three controls, because DetailPanelResize
		/// can fire before they exist. The ledger is grown to 110 when it is shorter. When the
		/// journal viewer is under 110, the ledger shrinks so the journal gets 110; for example, a
		/// 400 panel with a 3 splitter gives a ledger of 287.
		/// </summary>
		internal void DetailSplitterMoved(object Sender)
		{
			if (FLedgerEntryViewer != null && FJournalEntriesViewer != null && FSplitter != null)
			{
				if (FLedgerEntryViewer.Height < MinLedgerViewHight)
					FLedgerEntryViewer.Height = MinLedgerViewHight;
				if (FJournalEntriesViewer.Height < MinJournalViewHight)
					FLedgerEntryViewer.Height = DetailPanel.Height - (FSplitter.Height + MinJournalViewHight);
				FSplitter.Top = FLedgerEntryViewer.Height;
			}
		}

		/// <summary>
		/// Minimum heights in pixels for the top panel, the ledger viewer and the journal viewer.
		/// Splitter1Moved and DetailSplitterMoved enforce them.
		/// </summary>
		private readonly static int MinTopPanelHeight = 200;
		private readonly static int MinLedgerViewHight = 110;
		private readonly static int MinJournalViewHight = 110;
		internal double FScaleRatio = 1;

		/// <summary>
		/// Stores the scale as M/D; for example, 144/96 gives 1.5. After the base scaling, the tab
		/// height becomes Round(21*1.5) = 32, BitBtn1's glyph is rescaled, and a scaled copy of
		/// ImageList becomes the toolbar's images.
		/// </summary>
		protected internal override void ChangeScale(int M, int D) {
			double t = M;
			FScaleRatio = t/D;

			base.ChangeScale(M, D);

			PageControl.TabHeight = (short)Math.Round((double)(21*FScaleRatio)); // PLATTAN

			ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, BitBtn1, true);
            ImageList1 = ScaleUtilsUnit.TScaleUtils.ScaleImageList(ScaleUtilsUnit.TScaleUtils.he.bok, ImageList, FScaleRatio, 2, (TColor)unchecked((int)0xFF000005)); // clWindow

			ToolBar1.Images = ImageList1;

			ToolBar1.Left = Label1.Left - 120;
		}

		/// <summary>
		/// The idle handler is attached here, but UpdateButtons skips its work until ViewOpen has
		/// set FAppStorageUnit.
		/// </summary>
		public TAccountsBalancesFrame(Component AOwner) : base(AOwner)
		{
			//***Constructor create ***
			ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
			ApplicationEvents.OnIdle += ApplicationEventsIdle;
			FModel = null;
			FViewObserverList = new TInterfaceList();
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// OnChange is cleared first so PageControlChange is not run while child controls
				// are being destroyed.
				PageControl.OnChange = null;
				SetModel(null, null);
				FViewObserverList.Free();
				// FreeAndNil takes an object by reference, so the field is copied into an object
				// variable and the null result is assigned back.
				object tmpApplicationEvents = ApplicationEvents;
				SysUtils.FreeAndNil(ref tmpApplicationEvents);
				ApplicationEvents = tmpApplicationEvents as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// On the balance tab it prints the list view with the selected year text and the formatted
		/// check sums, which requires the year combo to have a valid ItemIndex. On the period tab
		/// the matrix viewer builds the report, titled with the tab's caption.
		/// </summary>
		public void Print(bool PreView)
		{
			if (object.Equals(PageControl.ActivePage, AccountBalanceTabSheet))
			{
				CyveviaSystemTypes.TReportBehaviour tmpReport;
				if (PreView)
					tmpReport = CyveviaSystemTypes.TReportBehaviour.rbPreView;
				else
					tmpReport = CyveviaSystemTypes.TReportBehaviour.rbPrint;
				var AccountListView = AccountListAccountsListComponent.AccountsListFrame.AccountsListListView;
				var FinancialYearString = AMFinancialYearComboBox1.Items[AMFinancialYearComboBox1.ItemIndex];
				var HideZeroAccounts = HideZeroAccountsCheckBox.Checked;
				var OpeningCheckSum = Borland.Vcl.Units.SysUtils.CurrToStrF(AccountListAccountsListComponent.OpeningCheckSum, TFloatFormat.ffNumber, 2);
				var ClosingCheckSum = Borland.Vcl.Units.SysUtils.CurrToStrF(AccountListAccountsListComponent.ClosingCheckSum, TFloatFormat.ffNumber, 2);
				PrintAccountsBalancesUnit.TPrintAccountsBalances.Print(PrintAccountsBalancesUnit.TPrintAccountsBalances.uu.cbs, FAppStorageUnit, OpeningCheckSum, ClosingCheckSum, HideZeroAccounts, FinancialYearString, AccountListView, tmpReport, 1);
			} else if (object.Equals(PageControl.ActivePage, AccountPeriodTabSheet))
			{
				if (PreView)
					FAccountGroupViewer.GenerateReport(PageControl.ActivePage.Caption, CyveviaSystemTypes.TReportBehaviour.rbPreView);
				else
					FAccountGroupViewer.GenerateReport(PageControl.ActivePage.Caption, CyveviaSystemTypes.TReportBehaviour.rbPrint);
			}
		}

		/// <summary>
		/// Returns false when both check-sum strings are empty, or when both are exactly "0,00".
		/// Otherwise it returns true; for example, opening "0,00" with closing "12,50" gives true.
		/// Any other zero formatting counts as non-zero.
		/// </summary>
		public static bool CheckIfNotZeroCheckSum(TAccountsBalancesFrameClass Self)
		{
			if ((string.IsNullOrEmpty(AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit.CheckOpeningS) && string.IsNullOrEmpty(AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit.CheckClosingS)) || (string.Equals(AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit.CheckOpeningS, "0,00") && string.Equals(AccountsBalancesDocumentViewUnit.Units.AccountsBalancesDocumentViewUnit.CheckClosingS, "0,00")))
				return false;
			else
				return true;
		}

		/// <summary>
		/// PDF export is only supported by the matrix viewer, so on the balance tab this does
		/// nothing.
		/// </summary>
		public void ExportToPdfFile(String FileName, bool ViewFile)
		{
			if (object.Equals(PageControl.ActivePage, AccountPeriodTabSheet))
				FAccountGroupViewer.GeneratePdfReport(PageControl.ActivePage.Caption, FileName, ViewFile);
		}

		/// <summary>
		/// True exactly when the period tab is active, which is the tab whose printing and export
		/// go through the matrix viewer's report generator.
		/// </summary>
		public bool NewPrintoutIsReportGeneratorType()
		{
			return object.Equals(PageControl.ActivePage, AccountPeriodTabSheet);
		}

		/// <summary>
		/// Asks the storage unit's country-specific object for a help id matching this frame's
		/// class name. When that lookup returns false, the fixed balance-screen id is used.
		/// </summary>
		public String GetHelpId()
		{
			String HelpIdString = null;
			if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(null, GetType().Name, 0, out HelpIdString)==true)
				return HelpIdString;
			else
				return "IncommingBalance_MONITOR";
		}


	}
}
