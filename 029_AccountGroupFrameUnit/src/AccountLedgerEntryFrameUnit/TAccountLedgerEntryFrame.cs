/*
 * Shows one account's ledger rows for a chosen period, or for a whole financial year when no
 * period is set, in a virtual list view with debit, credit and balance totals. Changing the
 * account, year, period or accounts manager through the setters calls UpdateLedgerEntries. That
 * method calls GetData, which reads rows from the accounts database into a sortable list, then
 * resets the list view's item count so ListViewData formats each visible row on demand. Comments
 * can be edited in place through a floating edit box that ShowEditor places over the last column
 * and HideEditor writes back through the accounts manager. Column widths, sort column and the
 * notations option are kept in a settings store under KeyToRegistry.
 */
using System;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SortedObjectListUnit;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace AccountLedgerEntryFrameUnit {
	[Borland.Delphi.TUnitName("AccountLedgerEntryFrameUnit")]
	public class TAccountLedgerEntryFrame : TFrame {
		private const ushort VK_RETURN = 13;
		private const ushort VK_ESCAPE = 27;
		/// <summary>
		/// Win32 edit message that sets the inner left and right margins; the constructor uses it
		/// to give the editor 3 pixel margins.
		/// </summary>
		private const uint EM_SETMARGINS = 0xD3;
		private const int EC_LEFTMARGIN = 1;
		private const int EC_RIGHTMARGIN = 2;
		private const int EditorMargin = 3;

		public TGroupBox AccountLedgerEntryGroupBox;
		public TPanel BottomPanel;
		public TLabel SumDebitLabel;
		public TLabel SumCreditLabel;
		public TLabel SumDebitValueLabel;
		public TLabel SumCreditValueLabel;
		public TLabel BalanceChangeLabel;
		public TLabel BalanceChangeValueLabel;
		public TListView ListView;
		public TCheckBox ShowNotationsCheckBox;
		public TButton PreviewButton;
		public TEdit Editor;
		public TImageList ArrowsImageList;
		internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
		internal AccountsManagerInterfaceUnit.IAccount FAccount;
		internal AccountsManagerInterfaceUnit.IFinancialYear FFinancialYear;
		internal AccountsManagerInterfaceUnit.IPeriod FPeriod;
		/// <summary>
		/// Index of the sorted list view column, 0 to 6: entry, date, text, debit, credit, balance,
		/// comment. Column 5 is never chosen by a column click.
		/// </summary>
		internal int FSortedColumn;
		internal AccountsManagerInterfaceUnit.TSortDirection FSortDirection;
		internal AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
		internal TLedgerEntryChange FActiveLedgerEntryChange;
		internal TLedgerEntryChange FFinancialYearChange;
		internal Borland.Delphi.Currency FSumDebit;
		internal Borland.Delphi.Currency FSumCredit;
		internal Borland.Delphi.Currency FBalanceChange;
		/// <summary>
		/// Holds every row in the current view, in sorted order; ListViewData, GetCurrentData and
		/// HideEditor index it directly with list view item indexes.
		/// </summary>
		internal TSortedObjectList FAccountLedgerDataList;
		/// <summary>
		/// Caption and period text are built in UpdateLedgerEntries and reused by the group box and
		/// the report preview.
		/// </summary>
		internal string FLedgerEntryCaption;
		internal string FPeriodText;
		internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
		internal string FKeyToRegistry;
		internal bool FLocked;
		
		/// <summary>
		/// Any text still in the comment editor is discarded, not saved, before the report is
		/// built.
		/// </summary>
		public void PreviewButtonClick(object Sender) {
			HideEditor(false, false);
			TLedgerEntryFrameReportDataRecord reportData;
			reportData.Caption = FLedgerEntryCaption;
			reportData.Period = FPeriodText;
			reportData.PeriodOpeningBalance = GetOpeningBalance();
			reportData.PeriodClosingBalance = GetClosingBalance();
			reportData.SumDebit = SumDebitLabel.Caption;
			reportData.SumDebitValue = FSumDebit;
			reportData.SumCredit = SumCreditLabel.Caption;
			reportData.SumCreditValue = FSumCredit;
			reportData.BalanceChange = BalanceChangeLabel.Caption;
			reportData.BalanceChangeValue = FBalanceChange;
			reportData.ShowNotations = ShowNotationsCheckBox.Checked;
			// The last argument repeats the condition ListViewData uses to blank the balance
			// column, so the report hides running balances when sorted by columns 2 to 6.
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(new TLedgerEntryFrameReport(FDataProvider, reportData, FAccountLedgerDataList, (FSortedColumn >= 2 && FSortedColumn < 7)));

		}
		public void ShowNotationsCheckBoxClick(object Sender) {
			CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool(FKeyToRegistry, "ShowNotations", ShowNotationsCheckBox.Checked, false);

		}
		/// <summary>
		/// The list view's own caption editing is always refused; the separate Editor box is shown
		/// over the comment column instead.
		/// </summary>
		public void ListViewEditing(object Sender, TListItem Item, ref bool AllowEdit) {
			AllowEdit = false;
			ShowEditor();

		}
		public void EditorExit(object Sender) {
			HideEditor(true, false);

		}
		/// <summary>
		/// Enter hides the editor and saves the comment, Escape hides it without saving; both hand
		/// focus back to the list view.
		/// </summary>
		public void EditorKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
			ushort tempVar = Key;
			if (tempVar == VK_RETURN || tempVar == VK_ESCAPE)
				HideEditor(Key == VK_RETURN, true);

		}
		/// <summary>
		/// Clears the Enter and Escape characters so the edit box does not process them after
		/// EditorKeyDown has already acted on the keys.
		/// </summary>
		public void EditorKeyPress(object Sender, ref char Key) {
			char tempVar = Key;
			if (tempVar == '\r' || tempVar == '\x1B')
				Key = '\0';

		}
		public void ListViewClick(object Sender) {
			DoActiveLedgerEntryChange();

		}
		/// <summary>
		/// Virtual list view callback: the item count comes from UpdateLedgerEntries, and the text
		/// for each row is built here from the row at the same index in FAccountLedgerDataList.
		/// </summary>
		public void ListViewData(object Sender, TListItem Item) {
			if (FAccountLedgerDataList.Count > 0) {
				TAccountLedgerData accountLedgerData = (TAccountLedgerData) FAccountLedgerDataList[Item.Index];
				// Journal id and entry id are joined by a space, so "A" and "12" give "A 12"; an
				// empty journal id gives just "12".
				Item.Caption = StrUtils.IfThen(!string.IsNullOrEmpty(accountLedgerData.JournalId), accountLedgerData.JournalId + " ", "") + accountLedgerData.JournalEntryId;
				Item.SubItems.Clear();
				Item.SubItems.Add(SysUtils.DateToStr(accountLedgerData.JournalEntryDate));
				// Ledger text is shown unless it is blank after trimming, in which case the
				// journal entry text is used.
				Item.SubItems.Add(StrUtils.IfThen(!string.IsNullOrEmpty(SysUtils.Trim(accountLedgerData.LedgerText)), accountLedgerData.LedgerText, accountLedgerData.JournalEntryText));
				Item.SubItems.Add(CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double) accountLedgerData.Debit(), false, 2, 2, true, false));
				Item.SubItems.Add(CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double) accountLedgerData.Credit(), false, 2, 2, true, false));
				// Running balances are computed in query order in GetData, so when sorted by
				// columns 2 to 6 the cell shows "- - -" instead of a figure.
				Item.SubItems.Add(StrUtils.IfThen((FSortedColumn >= 2 && FSortedColumn < 7), "- - -", CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double) accountLedgerData.Balance, true, 2, 2, true, false)));
				Item.SubItems.Add(accountLedgerData.LedgerComment);
			}

		}
		/// <summary>
		/// A click on the sorted column flips the direction; a click on another column switches to
		/// it ascending. Only the column is saved to settings, not the direction.
		/// </summary>
		public void ListViewColumnClick(object Sender, TListColumn Column) {
			if (Column.Index != 5) {
				if (FSortedColumn != Column.Index) {
					FSortedColumn = Column.Index;
					FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdAscending;
				} else if (FSortDirection == AccountsManagerInterfaceUnit.TSortDirection.sdAscending) {
					FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdDescending;
				} else {
					FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdAscending;
				}
				// Re-reads and re-sorts all rows rather than re-sorting the existing list.
				UpdateLedgerEntries();
				CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger(FKeyToRegistry, "SortedByCol", FSortedColumn, false);
			}

		}
		internal string GetAccountId() {
			string result;
			if (FAccount != null)
				result = FAccount.AccountId;
			else
				result = "";
			return result;

		}
		internal int GetAccountUniqueId() {
			int result;
			if (FAccount != null)
				result = FAccount.GetUniqueId();
			else
				result = -1;
			return result;

		}
		/// <summary>
		/// Rows created for period amounts in GetData carry -1 as their journal entry id, so they
		/// give null here; other rows are looked up by ledger entry id and the first match is
		/// returned.
		/// </summary>
		internal AccountsManagerInterfaceUnit.ILedgerEntry GetActiveLedgerEntry() {
			AccountsManagerInterfaceUnit.ILedgerEntry result = null;
			TAccountLedgerData accountLedgerData = GetCurrentData();
			if (accountLedgerData != null && accountLedgerData.JournalEntryUniqueId != -1) {
				AccountsManagerInterfaceUnit.ILedgerEntryQuery ledgerEntryQuery = FAccountsManager.NewLedgerEntryQuery();
				ledgerEntryQuery.SetLedgerEntryUniqueId(accountLedgerData.LedgerEntryUniqueId);
				result = FAccountsManager.GetLedgerEntryList(ledgerEntryQuery).GetLedgerEntry(0);
			}
			return result;

		}
		/// <summary>
		/// Non-null only for the rows GetData adds for period amounts; normal ledger rows leave
		/// this id unset.
		/// </summary>
		internal int GetActiveUnknownLedgerPeriodUniqueId() {
			TAccountLedgerData data = GetCurrentData();
			int result;
			if (data != null)
				result = data.FUnknownLedgerEntryPeriodUniqueId;
			else
				result = -1;
			return result;

		}
		/// <summary>
		/// Gives 0 when the account or manager is missing, or when neither a period nor a financial
		/// year is set.
		/// </summary>
		internal Borland.Delphi.Currency GetClosingBalance() {
			Borland.Delphi.Currency result = (Borland.Delphi.Currency) 0;
			if (FAccount == null || FAccountsManager == null)
				return result;
			if (FPeriod != null) {
				AccountsManagerInterfaceUnit.IBalanceQuery balanceQuery = FAccountsManager.NewBalanceQuery();
				balanceQuery.SetAccountUniqueId(FAccount.GetUniqueId());
				balanceQuery.SetPeriodUniqueId(FPeriod.GetUniqueId());
				AccountsManagerInterfaceUnit.IBalanceList balanceList = FAccountsManager.GetBalanceList(balanceQuery);
				// For a period the closing balance of the last balance in the list is used; for a
				// year, the first.
				result = balanceList.GetBalance(balanceList.GetCount() - 1).GetClosing();
			} else if (FFinancialYear != null) {
				AccountsManagerInterfaceUnit.IBalanceQuery balanceQuery = FAccountsManager.NewBalanceQuery();
				balanceQuery.SetAccountUniqueId(FAccount.GetUniqueId());
				balanceQuery.SetFinancialYearUniqueId(FFinancialYear.GetUniqueId());
				AccountsManagerInterfaceUnit.IBalanceList balanceList = FAccountsManager.GetBalanceList(balanceQuery);
				result = balanceList.GetBalance(0).GetClosing();
			}
			return result;

		}
		internal TAccountLedgerData GetCurrentData() {
			TAccountLedgerData result = null;
			if (ListView.ItemIndex >= 0)
				result = FAccountLedgerDataList[ListView.ItemIndex] as TAccountLedgerData;
			return result;

		}
		/// <summary>
		/// Fills FAccountLedgerDataList and returns the totals through the ref arguments. Rows are
		/// appended unsorted so each running balance follows query order, and sorting by
		/// FSortedColumn happens only once at the end.
		/// </summary>
		internal void GetData(ref Borland.Delphi.Currency SumDebit, ref Borland.Delphi.Currency SumCredit, ref Borland.Delphi.Currency BalanceChange) {
			SumDebit = (Borland.Delphi.Currency) 0;
			SumCredit = (Borland.Delphi.Currency) 0;
			TAccountLedgerData accountLedgerData;
			OleDbDataReader oleDbDataReader;
			int fieldIndex;
			AccountsDbUnit.TAccountsDatabase accountsDb;
			Borland.Delphi.TDateTime periodBeginDate;
			Borland.Delphi.TDateTime periodEndDate;
			// The opening balance is fetched before the early return below, and each row's Balance
			// is built from it.
			Borland.Delphi.Currency openingBalance = GetOpeningBalance();
			FAccountLedgerDataList.Clear();
			FAccountLedgerDataList.Sorted = false;
			// On this early return the list is empty and both sums are zero.
			if (FAccountsManager == null || FAccount == null || FFinancialYear == null)
				return;
			// A set period narrows the date range; otherwise the whole financial year is used.
			if (FPeriod != null) {
				periodBeginDate = FPeriod.GetBeginDate();
				periodEndDate = FPeriod.GetEndDate();
			} else {
				periodBeginDate = FFinancialYear.GetBeginDate();
				periodEndDate = FFinancialYear.GetEndDate();
			}
			accountsDb = (AccountsDbUnit.TAccountsDatabase) ((AMTaDbQueryUnit.ITaDbQuery) FAccountsManager).GetAccountsDatabase();
			// Rows come back ordered by entry date, journal entry and position within the entry,
			// which fixes the order in which running balances accumulate.
			oleDbDataReader = accountsDb.InitDataReader("SELECT j.JournalId, je.UniqueId, je.JournalEntryId, je.JournalEntryDate, je.JournalEntryText, le.UniqueId, le.Amount, le.LedgerEntryText, le.Comment FROM Journals j INNER JOIN (JournalEntries je INNER JOIN LedgerEntries le ON je.UniqueId = le.JournalEntryUniqueId) ON j.UniqueId = je.JournalUniqueId WHERE (le.AccountUniqueId = ?) AND (? <= je.JournalEntryDate) AND (je.JournalEntryDate <= ?) ORDER BY je.JournalEntryDate, le.JournalEntryUniqueId, le.OrderNumberWithinJournalEntry;", new object[] {FAccount.GetUniqueId(), (System.DateTime) periodBeginDate, (System.DateTime) periodEndDate});
			try {
				while (oleDbDataReader.Read()) {
					accountLedgerData = new TAccountLedgerData();
					accountLedgerData.JournalId = oleDbDataReader[0] as string;
					accountLedgerData.JournalEntryUniqueId = (int) oleDbDataReader[1];
					accountLedgerData.JournalEntryId = oleDbDataReader[2] as string;
					accountLedgerData.JournalEntryDate = (Borland.Delphi.TDateTime) (System.DateTime) oleDbDataReader[3];
					accountLedgerData.JournalEntryText = oleDbDataReader[4] as string;
					accountLedgerData.LedgerEntryUniqueId = (int) oleDbDataReader[5];
					accountLedgerData.Amount = (Borland.Delphi.Currency) oleDbDataReader.GetDecimal(6);
					accountLedgerData.LedgerText = oleDbDataReader[7] as string;
					accountLedgerData.LedgerComment = oleDbDataReader[8] as string;
					SumDebit += accountLedgerData.Debit();
					SumCredit += accountLedgerData.Credit();
					// Running balance after this row; for example opening 100, a debit of 50 gives
					// 150, then a credit of 30 gives 120.
					accountLedgerData.Balance = openingBalance + SumDebit - SumCredit;
					FAccountLedgerDataList.Add(accountLedgerData);
				}
			}
			finally {
				oleDbDataReader.Close();
				oleDbDataReader.Dispose();
				oleDbDataReader = null;
			}
			// A second pass reads per period amount columns from the Balances table: one period
			// row for a set period, or every period of the year ordered by end date.
			if (FPeriod != null)
				oleDbDataReader = accountsDb.InitDataReader("PARAMETERS aPeriodUniqueId INTEGER, aAccountUniqueId INTEGER;SELECT p.UniqueId AS PeriodUniqueId, AccountUniqueId, Unknown1,Unknown2, Unknown3, Unknown4,Unknown5,Unknown6,Unknown7,Unknown8,Unknown9,Unknown10,Unknown11,Unknown12,Unknown13,Unknown14,Unknown15,Unknown16,Unknown17,Unknown18,p.EndDate, p.OrderNumberWithinFinancialYear FROM Periods p INNER JOIN Balances ON p.FinancialYearUniqueId = Balances.FinancialYearUniqueId WHERE AccountUniqueId = aAccountUniqueId AND p.UniqueId = aPeriodUniqueId", new object[] {FPeriod.GetUniqueId(), FAccount.GetUniqueId()});
			else
				oleDbDataReader = accountsDb.InitDataReader("PARAMETERS aFinancialYearUniqueId INTEGER, aAccountUniqueId INTEGER;SELECT p.UniqueId AS PeriodUniqueId, AccountUniqueId, Unknown1,Unknown2, Unknown3, Unknown4,Unknown5,Unknown6,Unknown7,Unknown8,Unknown9,Unknown10,Unknown11,Unknown12,Unknown13,Unknown14,Unknown15,Unknown16,Unknown17,Unknown18,p.EndDate, p.OrderNumberWithinFinancialYear FROM Periods p INNER JOIN Balances ON p.FinancialYearUniqueId = Balances.FinancialYearUniqueId WHERE AccountUniqueId = aAccountUniqueId AND p.FinancialYearUniqueId = aFinancialYearUniqueId ORDER BY p.EndDate;", new object[] {FFinancialYear.GetUniqueId(), FAccount.GetUniqueId()});
			try {
				while (oleDbDataReader.Read()) {
					// The period's position in the financial year selects which amount column to
					// read through UnknownFieldArray.
					fieldIndex = oleDbDataReader.GetInt16(oleDbDataReader.GetOrdinal("OrderNumberWithinFinancialYear"));
					// Only nonzero amounts become rows; a zero amount adds nothing.
					if ((Borland.Delphi.Currency) oleDbDataReader.GetDecimal(oleDbDataReader.GetOrdinal(AMConstantsUnit.Units.AMConstantsUnit.UnknownFieldArray[fieldIndex])) != (Borland.Delphi.Currency) 0) {
						accountLedgerData = new TAccountLedgerData();
						accountLedgerData.JournalId = "";
						accountLedgerData.JournalEntryUniqueId = -1;
						accountLedgerData.JournalEntryId = "";
						// These added rows use the period end date, fixed text and -1 ids, so they
						// cannot be opened as ledger entries or have comments saved.
						accountLedgerData.JournalEntryDate = (Borland.Delphi.TDateTime) (System.DateTime) oleDbDataReader["EndDate"];
						accountLedgerData.JournalEntryText = "Okända transaktioner";
						accountLedgerData.LedgerEntryUniqueId = -1;
						accountLedgerData.Amount = (Borland.Delphi.Currency) oleDbDataReader.GetDecimal(oleDbDataReader.GetOrdinal(AMConstantsUnit.Units.AMConstantsUnit.UnknownFieldArray[fieldIndex]));
						accountLedgerData.LedgerText = "";
						accountLedgerData.LedgerComment = "";
						accountLedgerData.UnknownLedgerEntryPeriodUniqueId = (int) oleDbDataReader[0];
						SumDebit += accountLedgerData.Debit();
						SumCredit += accountLedgerData.Credit();
						// Sums carry over from the first pass, so these rows' running balances
						// continue after all ledger rows.
						accountLedgerData.Balance = openingBalance + SumDebit - SumCredit;
						FAccountLedgerDataList.Add(accountLedgerData);
					}
				}
			}
			finally {
				oleDbDataReader.Close();
				oleDbDataReader.Dispose();
				oleDbDataReader = null;
			}
			// Switching Sorted on re-sorts the whole list with SortAccountLedgerDataList.
			FAccountLedgerDataList.Sorted = true;
			// Balance change is total debit minus total credit over all rows, the added period
			// rows included.
			BalanceChange = SumDebit - SumCredit;

		}
		internal int GetFinancialYearUniqueId() {
			int result;
			if (FFinancialYear != null)
				result = FFinancialYear.GetUniqueId();
			else
				result = -1;
			return result;

		}
		internal Borland.Delphi.Currency GetOpeningBalance() {
			Borland.Delphi.Currency result = (Borland.Delphi.Currency) 0;
			if (FAccount == null || FAccountsManager == null)
				return result;
			if (FPeriod != null) {
				AccountsManagerInterfaceUnit.IBalanceQuery balanceQuery = FAccountsManager.NewBalanceQuery();
				balanceQuery.SetAccountUniqueId(FAccount.GetUniqueId());
				balanceQuery.SetPeriodUniqueId(FPeriod.GetUniqueId());
				AccountsManagerInterfaceUnit.IBalanceList balanceList = FAccountsManager.GetBalanceList(balanceQuery);
				// Both the period and the year case take the opening balance of the first balance
				// in the list.
				result = balanceList.GetBalance(0).GetOpening();
			} else if (FFinancialYear != null) {
				AccountsManagerInterfaceUnit.IBalanceQuery balanceQuery = FAccountsManager.NewBalanceQuery();
				balanceQuery.SetAccountUniqueId(FAccount.GetUniqueId());
				balanceQuery.SetFinancialYearUniqueId(FFinancialYear.GetUniqueId());
				AccountsManagerInterfaceUnit.IBalanceList balanceList = FAccountsManager.GetBalanceList(balanceQuery);
				result = balanceList.GetBalance(0).GetOpening();
			}
			return result;

		}
		/// <summary>
		/// Returns the period's unique id, or -1 when no period is set, meaning the whole financial
		/// year is shown.
		/// </summary>
		internal int GetPeriod() {
			int result;
			if (FPeriod != null)
				result = FPeriod.GetUniqueId();
			else
				result = -1;
			return result;

		}
		/// <summary>
		/// Refreshes only when the account really changes: a different reference with the same
		/// unique id counts as no change.
		/// </summary>
		internal void SetAccount([In] AccountsManagerInterfaceUnit.IAccount Value) {
			if (FAccount != Value && (FAccount == null || Value == null || FAccount.GetUniqueId() != Value.GetUniqueId())) {
				FAccount = Value;
				UpdateLedgerEntries();
			}

		}
		/// <summary>
		/// A blank or whitespace id clears the account; otherwise the first account found for the
		/// id is used, which needs FAccountsManager already set.
		/// </summary>
		internal void SetAccountId([In] string Value) {
			if (FAccount == null || FAccount.AccountId != Value) {
				if (string.IsNullOrEmpty(SysUtils.Trim(Value))) {
					FAccount = null;
				} else {
					AccountsManagerInterfaceUnit.IAccountQuery accountQuery = FAccountsManager.NewAccountQuery();
					accountQuery.SetAccountId(Value);
					AccountsManagerInterfaceUnit.IAccountList accountList = FAccountsManager.GetAccountList(accountQuery);
					FAccount = accountList.GetAccount(0);
				}
				UpdateLedgerEntries();
			}

		}
		internal void SetAccountsManager([In] AccountsManagerInterfaceUnit.IAccountsManager Value) {
			if (FAccountsManager != Value) {
				FAccountsManager = Value;
				UpdateLedgerEntries();
			}

		}
		/// <summary>
		/// -1 clears the account. Unlike SetAccount, this also raises the active ledger entry
		/// change event after the refresh.
		/// </summary>
		internal void SetAccountUniqueId([In] int Value) {
			if (FAccount == null || FAccount.GetUniqueId() != Value) {
				if (Value == -1) {
					FAccount = null;
				} else {
					AccountsManagerInterfaceUnit.IAccountQuery accountQuery = FAccountsManager.NewAccountQuery();
					accountQuery.SetAccountUniqueId(Value);
					AccountsManagerInterfaceUnit.IAccountList accountList = FAccountsManager.GetAccountList(accountQuery);
					FAccount = accountList.GetAccount(0);
				}
				UpdateLedgerEntries();
				DoActiveLedgerEntryChange();
			}

		}
		internal void SetActiveLedgerEntry([In] AccountsManagerInterfaceUnit.ILedgerEntry Value) {

		}
		/// <summary>
		/// Preview and the notations checkbox are usable only while a data provider is set.
		/// </summary>
		internal void SetDataProvider([In] DataProviderInterfaceUnit.IDataProvider Value) {
			FDataProvider = Value;
			PreviewButton.Enabled = FDataProvider != null;
			ShowNotationsCheckBox.Enabled = FDataProvider != null;

		}
		/// <summary>
		/// -1 clears the year. Any other id must match exactly one financial year or an exception
		/// is thrown before anything is refreshed.
		/// </summary>
		internal void SetFinancialYearUniqueId([In] int Value) {
			if ((FFinancialYear != null && FFinancialYear.GetUniqueId() != Value) || (FFinancialYear == null && Value != -1)) {
				if (Value != -1) {
					AccountsManagerInterfaceUnit.IFinancialYearList financialYearList;
					AccountsManagerInterfaceUnit.IFinancialYearQuery financialYearQuery = FAccountsManager.NewFinancialYearQuery();
					financialYearQuery.SetFinancialYearUniqueId(Value);
					financialYearList = FAccountsManager.GetFinancialYearList(financialYearQuery);
					if (financialYearList.GetCount() == 1) {
						FFinancialYear = financialYearList.GetFinancialYear(0);
					} else {
						throw new System.Exception(SysUtils.Format("No such financial year %d", new object[] {Value}));
					}
				} else {
					FFinancialYear = null;
				}
				UpdateLedgerEntries();
				DoFinancialYearChange();
			}

		}
		/// <summary>
		/// -1 clears the period, so the view falls back to the whole financial year. The refresh
		/// runs before the change event so listeners see the new rows.
		/// </summary>
		internal void SetPeriod([In] int Value) {
			if ((FPeriod != null && FPeriod.GetUniqueId() != Value) || (FPeriod == null && Value != -1)) {
				if (Value != -1) {
					AccountsManagerInterfaceUnit.IPeriodQuery periodQuery = FAccountsManager.NewPeriodQuery();
					periodQuery.SetPeriodUniqueId(Value);
					AccountsManagerInterfaceUnit.IPeriodList periodList = FAccountsManager.GetPeriodList(periodQuery);
					FPeriod = periodList.GetPeriod(0);
				} else {
					FPeriod = null;
				}
				UpdateLedgerEntries();
				DoActiveLedgerEntryChange();
			}

		}
		/// <summary>
		/// Reloads rows and totals into the frame's fields, sets the virtual item count and
		/// rebuilds the caption and total labels. Invalidate makes the list view request every
		/// visible row again through ListViewData.
		/// </summary>
		internal void UpdateLedgerEntries() {
			GetData(ref FSumDebit, ref FSumCredit, ref FBalanceChange);
			ListView.Items.Count = FAccountLedgerDataList.Count;
			if (FAccountsManager != null && FAccount != null && FFinancialYear != null) {
				// The header is a resource format string filled with the account id and account
				// name.
				FLedgerEntryCaption = SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.AccountLedgerEntryFrameUnit), "AccountLedgerEntryFrameUnit:LedgerEntryListHeader"), new object[] {FAccount.AccountId, FAccount.GetAccountName()});
				if (FPeriod != null)
					FPeriodText = SysUtils.DateToStr(FPeriod.GetBeginDate()) + " - " + SysUtils.DateToStr(FPeriod.GetEndDate());
				else
					FPeriodText = SysUtils.DateToStr(FFinancialYear.GetBeginDate()) + " - " + SysUtils.DateToStr(FFinancialYear.GetEndDate());
				// For example the caption followed by "   (" then the period's begin and end dates
				// joined by " - " and ") ".
				AccountLedgerEntryGroupBox.Caption = FLedgerEntryCaption + "   (" + FPeriodText + ") ";
				SumDebitValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double) FSumDebit, true, 2, 2, true, false);
				SumCreditValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double) FSumCredit, true, 2, 2, true, false);
				BalanceChangeValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double) FBalanceChange, true, 2, 2, true, false);
			} else {
				FLedgerEntryCaption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.AccountLedgerEntryFrameUnit), "AccountLedgerEntryFrameUnit:LedgerEntryListHeaderEmpty");
				FPeriodText = "";
				AccountLedgerEntryGroupBox.Caption = FLedgerEntryCaption;
				SumDebitValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(0d, true, 2, 2, true, false);
				SumCreditValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(0d, true, 2, 2, true, false);
				BalanceChangeValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(0d, true, 2, 2, true, false);
			}
			ListView.Invalidate();

		}
		/// <summary>
		/// Comparison used by the sorted list; the result is negated for descending order. Equal
		/// dates fall back to the journal entry order so same-day rows stay stable.
		/// </summary>
		internal int SortAccountLedgerDataList(object Item1, object Item2) {
			int result = 0;
			switch (FSortedColumn) {

				case 0:
					result = CompareJournalEntries(Item1 as TAccountLedgerData, Item2 as TAccountLedgerData);
					break;
				case 1:
					if ((Item2 as TAccountLedgerData).JournalEntryDate < (Item1 as TAccountLedgerData).JournalEntryDate) {
						result = 1;
					} else if ((Item2 as TAccountLedgerData).JournalEntryDate > (Item1 as TAccountLedgerData).JournalEntryDate) {
						result = -1;
					} else {
						result = CompareJournalEntries(Item1 as TAccountLedgerData, Item2 as TAccountLedgerData);
					}
					break;
				case 2:
					// Text and comment columns compare case-insensitively.
					result = SysUtils.CompareText((Item1 as TAccountLedgerData).LedgerText, (Item2 as TAccountLedgerData).LedgerText);
					break;
				case 3:
					// The sign of the Currency difference is the comparison result. For example,
					// 10.30 against 10.00 gives a difference of 0.30, so the result is 1.
					result = System.Math.Sign((double) ((Item1 as TAccountLedgerData).Debit() - (Item2 as TAccountLedgerData).Debit()));
					break;
				case 4:
					result = System.Math.Sign((double) ((Item1 as TAccountLedgerData).Credit() - (Item2 as TAccountLedgerData).Credit()));
					break;
				case 5:
					result = System.Math.Sign((double) ((Item1 as TAccountLedgerData).Balance - (Item2 as TAccountLedgerData).Balance));
					break;
				case 6:
					result = SysUtils.CompareText((Item1 as TAccountLedgerData).LedgerComment, (Item2 as TAccountLedgerData).LedgerComment);
					break;
			}
			if (FSortDirection == AccountsManagerInterfaceUnit.TSortDirection.sdDescending)
				result = -result;
			return result;

		}
		internal void ApplicationEventsIdle(object Sender, ref bool Done) {

		}
		protected internal virtual void DoActiveLedgerEntryChange() {
			if (FActiveLedgerEntryChange != null)
				FActiveLedgerEntryChange(this);

		}
		/// <summary>
		/// Raises the financial year change event only when a handler is set.
		/// </summary>
		protected internal virtual void DoFinancialYearChange() {
			if (FFinancialYearChange != null)
				get_OnFinancialYearChange()(this);

		}
		protected internal override void Loaded() {
			base.Loaded();

		}
		/// <summary>
		/// Does nothing without a focused item. The editor's left edge is the sum of the first six
		/// column widths, and its width matches the comment column.
		/// </summary>
		protected internal void ShowEditor() {
			if (ListView.ItemFocused != null) {
				Editor.Left = 0;
				for (int i = 0; i <= 5; i++) {
					Editor.Left += ListView.Columns[i].Width;
				}
				Editor.Width = ListView.Columns[6].Width;
				// Rows are taken as 18 pixels high; for example with item 7 selected and item 4 at
				// the top, the editor sits 3 + 3 * 18 = 57 pixels below ListView.Top.
				Editor.Top = ListView.Top + 3 + (ListView.ItemIndex - ListView.TopItem.Index) * 18;
				// SubItems[5] is the comment, since SubItems start at the date column.
				Editor.Text = ListView.ItemFocused.SubItems[5];
				Editor.Show();
				Editor.SetFocus();
				Editor.SelectAll();
				ListView.Invalidate();
			}

		}
		/// <summary>
		/// The sorted list is given SortAccountLedgerDataList as its comparison and accepts
		/// duplicates, so rows that compare equal are all kept.
		/// </summary>
		public TAccountLedgerEntryFrame(Component AOwner) : base(AOwner) {
			FAccount = null;
			FFinancialYear = null;
			FAccountLedgerDataList = new TSortedObjectList(SortAccountLedgerDataList);
			FAccountLedgerDataList.Duplicates = Borland.Vcl.TDuplicates.dupAccept;
			// Parenting the editor to the list view makes its position relative to the list view
			// and lets it float over the rows.
			Editor.Parent = ListView;
			// The high word of the last argument is the right margin and the low word the left, so
			// (3 << 16) | 3 sets both to 3 pixels.
			Windows.SendMessage(Editor.Handle, EM_SETMARGINS, new IntPtr(EC_LEFTMARGIN | EC_RIGHTMARGIN), new IntPtr((EditorMargin << 16) | EditorMargin));
			ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
			ApplicationEvents.OnIdle += ApplicationEventsIdle;
			// Default order is by date, ascending; Init may replace the column from settings.
			FSortedColumn = 1;
			FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.sdAscending;

		}
		public override void Destroy() {
			if (!Disposed_) {
				// Column widths are written back only when a settings key is set and the frame is
				// not in design mode, matching the keys Init reads.
				if (!string.IsNullOrEmpty(FKeyToRegistry) && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0) {
					TListView listView = ListView;
					int loopCount = listView.Columns.Count - 1;
					for (int i = 0; i <= loopCount; i++) {
						CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger(FKeyToRegistry, "LedgersStringGrid" + SysUtils.IntToStr(i), listView.Columns[i].Width, false);
					}
				}
				FAccountLedgerDataList.Free();
				object temp_ApplicationEvents = ApplicationEvents;
				SysUtils.FreeAndNil(ref temp_ApplicationEvents);
				ApplicationEvents = temp_ApplicationEvents as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
				base.Destroy();
				Disposed_ = true;
			}

		}
		/// <summary>
		/// Save writes the editor text as the ledger entry's comment field through the accounts
		/// manager and, only if exactly one entry was found, updates the cached row too. Hiding
		/// happens whether or not anything was saved.
		/// </summary>
		public void HideEditor(bool Save, bool SetParentFocused) {
			if (Editor.Visible) {
				if (Save && ListView.ItemIndex >= 0 && FAccountsManager != null) {
					TAccountLedgerData accountLedgerData = FAccountLedgerDataList[ListView.ItemIndex] as TAccountLedgerData;
					AccountsManagerInterfaceUnit.ILedgerEntryList ledgerEntryList;
					AccountsManagerInterfaceUnit.ILedgerEntryQuery ledgerEntryQuery = FAccountsManager.NewLedgerEntryQuery();
					ledgerEntryQuery.SetLedgerEntryUniqueId(accountLedgerData.LedgerEntryUniqueId);
					ledgerEntryList = FAccountsManager.GetLedgerEntryList(ledgerEntryQuery);
					if (ledgerEntryList.GetCount() == 1) {
						ledgerEntryList.GetLedgerEntry(0).GetExtendedField("Comment").SetValue(Editor.Text);
						FAccountsManager.AddOrModifyLedgerEntry(ledgerEntryList.GetLedgerEntry(0), -1);
						accountLedgerData.LedgerComment = Editor.Text;
					}
				}
				Editor.Hide();
				if (SetParentFocused)
					ListView.SetFocus();
			}

		}
		/// <summary>
		/// Call after KeyToRegistry and Locked are set. It restores column widths, sort column and
		/// notations option but does not reload rows, so a restored sort column applies at the next
		/// UpdateLedgerEntries.
		/// </summary>
		public void Init() {
			ShowNotationsCheckBox.Enabled = !Locked;
			ListView.ReadOnly = Locked;
			if (!string.IsNullOrEmpty(FKeyToRegistry)) {
				TListView listView = ListView;
				int loopCount = listView.Columns.Count - 1;
				for (int i = 0; i <= loopCount; i++) {
					listView.Columns[i].Width = (Borland.Vcl.TWidth) CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger(FKeyToRegistry, "LedgersStringGrid" + SysUtils.IntToStr(i), listView.Columns[i].Width, false);
				}
				FSortedColumn = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger(FKeyToRegistry, "SortedByCol", FSortedColumn, false);
				// The notations option defaults to checked when nothing is stored.
				ShowNotationsCheckBox.Checked = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool(FKeyToRegistry, "ShowNotations", true, false);
			}

		}
		/// <summary>
		/// Orders by journal id case-insensitively, then by entry id length, then entry id text,
		/// then ledger entry unique id. Comparing length first puts "9" before "10"; a null id
		/// counts as length 0.
		/// </summary>
		private static int CompareJournalEntries(TAccountLedgerData Item1, TAccountLedgerData Item2) {
			int result = SysUtils.CompareText(Item1.JournalId, Item2.JournalId);
			if (result == 0) {
				int length1 = Item1.JournalEntryId == null ? 0 : Item1.JournalEntryId.Length;
				int length2 = Item2.JournalEntryId == null ? 0 : Item2.JournalEntryId.Length;
				if (length2 < length1)
					result = 1;
				else if (length2 > length1)
					result = -1;
				if (result == 0) {
					result = SysUtils.CompareText(Item1.JournalEntryId, Item2.JournalEntryId);
					if (result == 0)
						result = Item1.FLedgerEntryUniqueId - Item2.FLedgerEntryUniqueId;
				}
			}
			return result;

		}
		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager {
			get {
				return FAccountsManager;

			}
			[param: In]			set			{
				SetAccountsManager(value);

			}

		}
		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccount Account {
			get {
				return FAccount;

			}
			[param: In]			set			{
				SetAccount(value);

			}

		}
		[Browsable(false)]
		public string AccountId {
			get {
				return GetAccountId();

			}
			[param: In]			set			{
				SetAccountId(value);

			}

		}
		[Browsable(false)]
		public int AccountUniqueId {
			get {
				return GetAccountUniqueId();

			}
			[param: In]			set			{
				SetAccountUniqueId(value);

			}

		}
		[Browsable(false)]
		public int FinancialYearUniqueId {
			get {
				return GetFinancialYearUniqueId();

			}
			[param: In]			set			{
				SetFinancialYearUniqueId(value);

			}

		}
		[Browsable(false)]
		public int PeriodUniqueId {
			get {
				return GetPeriod();

			}
			[param: In]			set			{
				SetPeriod(value);

			}

		}
		[Browsable(false)]
		public AccountsManagerInterfaceUnit.ILedgerEntry ActiveLedgerEntry {
			get {
				return GetActiveLedgerEntry();

			}
			[param: In]			set			{
				SetActiveLedgerEntry(value);

			}

		}
		[Browsable(false)]
		public int ActiveUnknownLedgerPeriodUniqueId {
			get {
				return GetActiveUnknownLedgerPeriodUniqueId();

			}

		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLedgerEntryChange get_OnActiveLedgerEntryChange() {
			return FActiveLedgerEntryChange;

		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnActiveLedgerEntryChange(TLedgerEntryChange Value) {
			FActiveLedgerEntryChange = Value;

		}
		[Browsable(false)]
		public event TLedgerEntryChange OnActiveLedgerEntryChange {
			// Adding a handler replaces any existing one; only one handler is held at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]			add			{
				set_OnActiveLedgerEntryChange(value);

			}
			// Removing clears the handler only when it is the one currently set.
			[MethodImpl(MethodImplOptions.Synchronized)]			remove			{
				if (FActiveLedgerEntryChange == value)
					set_OnActiveLedgerEntryChange(null);

			}

		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TLedgerEntryChange get_OnFinancialYearChange() {
			return FFinancialYearChange;

		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnFinancialYearChange(TLedgerEntryChange Value) {
			FFinancialYearChange = Value;

		}
		[Browsable(false)]
		public event TLedgerEntryChange OnFinancialYearChange {
			// Same single handler rule as OnActiveLedgerEntryChange: adding replaces, removing
			// clears only the matching handler.
			[MethodImpl(MethodImplOptions.Synchronized)]			add			{
				set_OnFinancialYearChange(value);

			}
			[MethodImpl(MethodImplOptions.Synchronized)]			remove			{
				if (FFinancialYearChange == value)
					set_OnFinancialYearChange(null);

			}

		}
		[Browsable(false)]
		public DataProviderInterfaceUnit.IDataProvider DataProvider {
			get {
				return FDataProvider;

			}
			[param: In]			set			{
				SetDataProvider(value);

			}

		}
		[Browsable(false)]
		public string KeyToRegistry {
			get {
				return FKeyToRegistry;

			}
			set			{
				FKeyToRegistry = value;

			}

		}
		/// <summary>
		/// Read by Init to make the list view read-only and disable the notations checkbox;
		/// changing it later has no effect until Init runs again.
		/// </summary>
		[Browsable(false)]
		public bool Locked {
			get {
				return FLocked;

			}
			set			{
				FLocked = value;

			}

		}
	}
}//AccountLedgerEntryFrameUnit
