/*
 * Shows the accounts of an accounts manager in a list view, one row per account, with one column
 * per visible entry of a column collection, and footer panels that total opening,
 * closing-before-WK and closing amounts. Assigning AccountsManager registers the frame as an
 * observer. DisplayAccountList queries accounts for the chosen financial year or period and the
 * one before it, lets an optional event adjust the values, and keeps the wrappers in FAccounts.
 * FillListView then rebuilds the rows, filtering by account type, internal flag and zero values,
 * and accumulates the check sums. Insert, edit, delete, balance and ledger entry notifications
 * patch single rows in place, without running the full refetch. Column layout is written to a
 * registry section on Destroy and is read back through ReadFromRegistry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountsListFrameUnit
{
	public partial class TAccountsListFrame : Borland.Vcl.TFrame, AccountsManagerInterfaceUnit.IAccountNotify, AccountsManagerInterfaceUnit.IBalanceNotify, AccountsManagerInterfaceUnit.IAccountsManagerNotify, AccountsManagerInterfaceUnit.ILedgerEntryNotify
	{
		/// <summary>
		/// Windows message sent when a window gains keyboard focus; WndProc watches for it to pass
		/// focus on to the list view.
		/// </summary>
		private const int WM_SETFOCUS = 0x0007;
		/// <summary>
		/// Windows scroll bar selector for the horizontal bar, used to read the list view's
		/// horizontal scroll offset.
		/// </summary>
		private const int SB_HORZ = 0;
		/// <summary>
		/// Bit masks tested by HasComponentState against the component state cast to int.
		/// </summary>
		private const int CsDestroying = 1 << 3;
		private const int CsDesigning = 1 << 4;
		/// <summary>
		/// Ratio from the last ChangeScale call, M divided by D; it is passed to the column
		/// collection when reading or writing the registry.
		/// </summary>
		protected internal double FScaleRatio;
		protected internal AccountsManagerInterfaceUnit.IAccountsManager FAM;
		/// <summary>
		/// Holds one TListObj for every account fetched by DisplayAccountList, including accounts
		/// filtered out of the list view; the list items point to these same objects through Data.
		/// </summary>
		protected internal Borland.Vcl.TObjectList FAccounts;
		protected internal AccountsManagerUIInterfaceUnit.IChartOfAccounts FCOA;
		/// <summary>
		/// Sort order and direction are sent with every account query; ColumnClick changes them.
		/// </summary>
		protected internal AccountsManagerInterfaceUnit.TAccountSortOrder FSortOrder;
		protected internal AccountsManagerInterfaceUnit.TSortDirection FSortDirection;
		/// <summary>
		/// Last key code seen by the list view's KeyDown handler, exposed read-only through KeyDwn.
		/// </summary>
		protected internal ushort FKeyDown;
		protected internal bool FAllowColumnSorting;
		protected internal bool FAllowKeys;
		protected internal AccountsListFrameUnit.TALFColumns FALFColumns;
		/// <summary>
		/// Both ids use -1 for "not set". Balances come from a period only when both ids are set
		/// (UsePeriodUniqueId), but GetAccountList switches to a period query as soon as the period
		/// id alone is set.
		/// </summary>
		protected internal int FFinancialYearUniqueId;
		protected internal int FPeriodUniqueId;
		/// <summary>
		/// Id of the period or financial year just before the current one, written as a side effect
		/// of GetThisAndPreviousPeriods or GetThisAndPreviousFinancialYears; it is -1 when none
		/// precedes.
		/// </summary>
		protected internal int FPreviousFYOrPeriodUniqueId;
		/// <summary>
		/// True from Init until a caller clears it through the Loading property; while it is true
		/// UpdateColumns and UpdateColumn do nothing.
		/// </summary>
		protected internal bool FLoading;
		protected internal bool FShowInternalAccounts;
		/// <summary>
		/// Running totals shown in the footer panels; FillListView resets them, and
		/// CalculateCheckSums adds or subtracts one account at a time.
		/// </summary>
		protected internal Borland.Delphi.Currency FOpeningCheckSum;
		protected internal Borland.Delphi.Currency FClosingBeforeWkCheckSum;
		protected internal Borland.Delphi.Currency FClosingCheckSum;
		protected internal bool FShowCheckSums;
		protected internal bool FHideZeroAccounts;
		protected internal string FRegistrySection;
		/// <summary>
		/// Per-account ledger totals kept sorted by account Id, so lookups go through Search with a
		/// probe object rather than a scan.
		/// </summary>
		protected internal SortedObjectListUnit.TSortedObjectList FLedgerEntryInfos;
		protected internal bool FShowBalanceAccounts;
		protected internal bool FShowIncomeAccounts;
		/// <summary>
		/// Re-entrancy guard set during UpdateColumns so that column changes made during the
		/// rebuild do not start another rebuild.
		/// </summary>
		protected internal bool FUpdatingColumns;
		internal AccountsListFrameUnit.TAdjustAccountValuesEvent FOnAdjustAccountValues;
		protected internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
		public Borland.Vcl.TPanel CheckSumPanel;
		public Borland.Vcl.TPanel OpeningCheckSumPanel;
		public Borland.Vcl.TPanel ClosingCheckSumPanel;
		public Borland.Vcl.TLabel OpeningCheckSumLabel;
		public Borland.Vcl.TLabel ClosingCheckSumLabel;
		public Borland.Vcl.TLabel CheckSumHelpLabel;
		public Borland.Vcl.TPanel ClosingBeforeWkCheckSumPanel;
		public Borland.Vcl.TLabel ClosingBeforeWkCheckSumLabel;
		public Borland.Vcl.TImageList ImageListForRowHeight;
		public Borland.Vcl.TListView AccountsListListView;
		public Borland.Vcl.TImage Image1;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TImage Image2;
		public Borland.Vcl.TLabel Label2;
		/// <summary>
		/// Creates the idle hook that keeps the check-sum panels aligned, then sets the default
		/// state through Init.
		/// </summary>
		public TAccountsListFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.FScaleRatio = 1.0f;
			this.ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
			this.ApplicationEvents.set_OnIdle(new Borland.Vcl.TIdleEvent(this.ApplicationEventsIdle));
			this.Init();
		}
		/// <summary>
		/// Returns true when any bit of StateFlag is set in the component state.
		/// </summary>
		private bool HasComponentState(int StateFlag)
		{
			return ((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & StateFlag) != 0;
		}
		/// <summary>
		/// Only records the key, so that the owner can read it later through KeyDwn.
		/// </summary>
		public void AccountsListListViewKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			this.FKeyDown = Key;
		}
		/// <summary>
		/// Column.Tag holds the index into Columns. Clicking the column that is already the sort
		/// key flips the direction; clicking another sortable column switches to it in ascending
		/// order. For example, while sorted by Id ascending, a click on the name column sorts by
		/// name ascending, and a second click sorts by name descending. Other column types leave
		/// the sort unchanged and skip the refetch.
		/// </summary>
		public void AccountsListListViewColumnClick(object Sender, Borland.Vcl.TListColumn Column)
		{
			if (!this.HasComponentState(CsDesigning))
			{
				bool ChangedParams = true;
				switch (this.Columns[Column.Tag].ColumnContent)
				{
					case AccountsListFrameUnit.TALFColumnContentType.alfAccId:
						if (this.FSortOrder == AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderId)
						{
							this.ToggleSortDirection();
						}
						else
						{
							this.FSortOrder = AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderId;
							this.FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.aso_Ascending;
						}
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfAccName:
						if (this.FSortOrder == AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderName)
						{
							this.ToggleSortDirection();
						}
						else
						{
							this.FSortOrder = AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderName;
							this.FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.aso_Ascending;
						}
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfAccType:
						if (this.FSortOrder == AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderType)
						{
							this.ToggleSortDirection();
						}
						else
						{
							this.FSortOrder = AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderType;
							this.FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.aso_Ascending;
						}
						break;
					default:
						ChangedParams = false;
						break;
				}
				if (ChangedParams)
				{
					this.DisplayAccountList();
				}
			}
		}
		/// <summary>
		/// Runs on every application idle message. The list view stays disabled while no accounts
		/// manager is assigned, and the footer panels are repositioned so they follow column
		/// resizing and horizontal scrolling.
		/// </summary>
		protected internal void ApplicationEventsIdle(object Sender, ref bool Done)
		{
			this.AccountsListListView.Enabled = this.FAM != null;
			if (!this.HasComponentState(CsDesigning))
			{
				if (this.FShowCheckSums)
				{
					this.CalcCheckSumLabelsPos();
				}
			}
		}
		/// <summary>
		/// Default state: sort by Id ascending, no year or period selected, zero accounts hidden,
		/// internal accounts hidden, both balance and income accounts shown, and check sums zero
		/// and hidden.
		/// </summary>
		protected internal void Init()
		{
			this.FLoading = true;
			this.FAccounts = new Borland.Vcl.TObjectList();
			this.FSortOrder = AccountsManagerInterfaceUnit.TAccountSortOrder.aso_SortOrderId;
			this.FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.aso_Ascending;
			this.FAllowColumnSorting = true;
			this.FAllowKeys = true;
			this.FFinancialYearUniqueId = -1;
			this.FPeriodUniqueId = -1;
			this.FOpeningCheckSum = (Borland.Delphi.Currency)0;
			this.FClosingBeforeWkCheckSum = (Borland.Delphi.Currency)0;
			this.FClosingCheckSum = (Borland.Delphi.Currency)0;
			this.FHideZeroAccounts = true;
			this.FShowInternalAccounts = false;
			this.FShowCheckSums = false;
			this.FShowBalanceAccounts = true;
			this.FShowIncomeAccounts = true;
			// The ledger info list orders entries through CompareLedgerEntryInfo and is set to
			// dupError for equal Ids, so each account has at most one entry.
			this.FLedgerEntryInfos = new SortedObjectListUnit.TSortedObjectList();
			this.FLedgerEntryInfos.CompareEvent = new SortedObjectListUnit.TCompareEvent(this.CompareLedgerEntryInfo);
			this.FLedgerEntryInfos.Sorted = true;
			this.FLedgerEntryInfos.Duplicates = Borland.Vcl.TDuplicates.dupError;
		}
		/// <summary>
		/// Creates the column collection on first access, so the Columns property never returns
		/// null.
		/// </summary>
		protected internal AccountsListFrameUnit.TALFColumns GetALFColumns()
		{
			AccountsListFrameUnit.TALFColumns Result;
			if (this.FALFColumns == null)
			{
				this.FALFColumns = new AccountsListFrameUnit.TALFColumns(this);
			}
			Result = this.FALFColumns;
			return Result;
		}
		/// <summary>
		/// Refetches only when the id actually changes; the financial year id is left as it is.
		/// </summary>
		protected internal void SetPeriodUniqueId(int Value)
		{
			if (this.FPeriodUniqueId != Value)
			{
				this.FPeriodUniqueId = Value;
				this.RefreshAccountList();
			}
		}
		/// <summary>
		/// A new financial year drops any period selection (-1) before refetching, so the list
		/// shows whole-year balances until a period is set again.
		/// </summary>
		protected internal void SetFinancialYearUniqueId(int Value)
		{
			if (this.FFinancialYearUniqueId != Value)
			{
				this.FFinancialYearUniqueId = Value;
				this.FPeriodUniqueId = -1;
				this.RefreshAccountList();
			}
		}
		/// <summary>
		/// Moves the observer registration from the old manager to the new one. Assigning null only
		/// unregisters, and assigning the current manager does nothing.
		/// </summary>
		protected internal void SetAccountsManager(AccountsManagerInterfaceUnit.IAccountsManager Value)
		{
			if (this.FAM != Value)
			{
				if (this.FAM != null)
				{
					this.FAM.UnregisterObserver(this);
				}
				this.FAM = Value;
				if (this.FAM != null)
				{
					this.FAM.RegisterObserver(this);
				}
			}
		}
		/// <summary>
		/// The setter also switches the list view's column click handling, so ColumnClick is not
		/// raised while sorting is off.
		/// </summary>
		protected internal void SetAllowColumnSorting(bool Value)
		{
			this.FAllowColumnSorting = Value;
			this.AccountsListListView.ColumnClick = this.FAllowColumnSorting;
		}
		/// <summary>
		/// Frees the current collection and takes ownership of Value, which Destroy later frees.
		/// </summary>
		protected internal void SetALFColumns(AccountsListFrameUnit.TALFColumns Value)
		{
			this.FALFColumns.Free();
			this.FALFColumns = Value;
		}
		/// <summary>
		/// Builds a query with the current sort settings and either the current and previous
		/// periods or the current and previous financial years. DisplayAccountList passes -1 as the
		/// id; the insert notification and GetSelectedAccountCopy pass one account's id. Building
		/// the period or year list also sets FPreviousFYOrPeriodUniqueId, so that field is valid
		/// only after this call.
		/// </summary>
		protected internal AccountsManagerInterfaceUnit.IAccountList GetAccountList(int AccountUniqueId)
		{
			AccountsManagerInterfaceUnit.IAccountList Result;
			AccountsManagerInterfaceUnit.IAccountQuery Query = this.FAM.NewAccountQuery();
			Query.SetSortOrder(this.FSortOrder);
			Query.SetSortDirection(this.FSortDirection);
			Query.SetAccountUniqueId(AccountUniqueId);
			if (this.FPeriodUniqueId != -1)
			{
				Query.SetPeriodList(this.GetThisAndPreviousPeriods());
			}
			else
			{
				Query.SetFinancialYearList(this.GetThisAndPreviousFinancialYears());
			}
			Result = this.FAM.GetAccountList(Query);
			return Result;
		}
		/// <summary>
		/// Full refresh path: remembers the selected account id, refetches every account, lets
		/// OnAdjustAccountValues change each account before it is wrapped, then rebuilds the rows
		/// through FillListView.
		/// </summary>
		protected internal void DisplayAccountList()
		{
			int Index;
			int SelectedId = 0;
			if (this.FAM != null)
			{
				// The selected row's account id is captured before FAccounts is cleared, because
				// the row's Data points into FAccounts.
				if (this.AccountsListListView.Selected != null)
				{
					SelectedId = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.AccountsListListView.Selected.Data).Account.GetUniqueId();
				}
				else
				{
					SelectedId = -1;
				}
				AccountsManagerInterfaceUnit.IAccountList AccountList = this.GetAccountList(-1);
				this.FAccounts.Clear();
				for (Index = 0; Index <= AccountList.GetCount() - 1; Index++)
				{
					// The event receives the period id in period mode, otherwise the financial
					// year id, together with the previous id set during GetAccountList.
					if (this.FOnAdjustAccountValues != null)
					{
						if (this.FPeriodUniqueId != -1)
						{
							this.FOnAdjustAccountValues(AccountList.GetAccount(Index), this.FPeriodUniqueId, this.FPreviousFYOrPeriodUniqueId);
						}
						else
						{
							this.FOnAdjustAccountValues(AccountList.GetAccount(Index), this.FFinancialYearUniqueId, this.FPreviousFYOrPeriodUniqueId);
						}
					}
					this.FAccounts.Add(new AccountsListFrameUnit.TAccountsListFrame.TListObj(AccountList.GetAccount(Index)));
				}
			}
			this.FillListView(SelectedId);
		}
		/// <summary>
		/// Rebuilds all rows from FAccounts while keeping the scroll position and selection. With
		/// SelectedId -1 the current selection is reselected; any other value selects that account
		/// if it is still shown.
		/// </summary>
		protected internal void FillListView(int SelectedId = -1)
		{
			int CurRow;
			int Index;
			// The index of the top row is saved so the same row index can be scrolled back to the
			// top after the list is refilled.
			if (this.AccountsListListView.TopItem != null)
			{
				CurRow = this.AccountsListListView.TopItem.Index;
			}
			else
			{
				CurRow = 0;
			}
			if (SelectedId == -1)
			{
				if (this.AccountsListListView.Selected != null)
				{
					SelectedId = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.AccountsListListView.Selected.Data).Account.GetUniqueId();
				}
			}
			this.AccountsListListView.Items.BeginUpdate();
			try {
				this.AccountsListListView.Clear();
				// Totals restart from zero because they are re-summed below while the rows are
				// added.
				this.FOpeningCheckSum = (Borland.Delphi.Currency)0;
				this.FClosingBeforeWkCheckSum = (Borland.Delphi.Currency)0;
				this.FClosingCheckSum = (Borland.Delphi.Currency)0;
				if (this.FAccounts != null)
				{
					this.FLedgerEntryInfos.Clear();
					if (this.FAM != null)
					{
						// The ledger info list is cleared and refilled before any row is added,
						// because AssignRowSubItems and GetClosingBeforeWk read from it.
						this.UpdateLedgerEntryInfoList(-1);
						for (Index = 0; Index <= this.FAccounts.Count - 1; Index++)
						{
							AccountsManagerInterfaceUnit.IAccount acc = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.FAccounts.get_Items(Index)).Account;
							// Only balance and income accounts pass, each gated by its own flag;
							// accounts of any other type never get a row.
							if (acc.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.at_Balance && this.FShowBalanceAccounts || acc.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.at_Income && this.FShowIncomeAccounts)
							{
								this.AddAccount(acc, (AccountsListFrameUnit.TAccountsListFrame.TListObj)this.FAccounts.get_Items(Index), false);
								// The check sums include every account that passes the type
								// filter, even when AddAccount adds no row for it;
								// CalculateCheckSums skips internal accounts itself.
								this.CalculateCheckSums(acc, true);
							}
						}
					}
				}
				// The saved top row index is restored only if the new list still has that many
				// rows.
				if (this.AccountsListListView.Items.Count > CurRow)
				{
					this.ListViewEnsureVisible(this.AccountsListListView, this.AccountsListListView.Items[CurRow]);
				}
				if (SelectedId != -1)
				{
					Borland.Vcl.TListItem it = this.GetListItemByAccountId(SelectedId);
					if (it != null)
					{
						this.AccountsListListView.Selected = it;
						it.MakeVisible(true);
					}
				}
			} finally {
				this.AccountsListListView.Items.EndUpdate();
			}
			this.UpdateCheckSumLabels();
		}
		/// <summary>
		/// Fills one row from its account. The first visible column goes to Caption and each later
		/// visible column is appended to SubItems, so callers must clear SubItems first when
		/// redrawing an existing row.
		/// </summary>
		protected internal void AssignRowSubItems(Borland.Vcl.TListItem li)
		{
			int Index;
			bool Captioned;
			string RowString = "";
			AccountsManagerInterfaceUnit.IAccount account = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)li.Data).Account;
			AccountsManagerInterfaceUnit.IBalance balance = this.GetBalance(account);
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo Info;
			// A temporary TLedgerEntryInfo carrying only the account id serves as the search key
			// and is freed right after the lookup; Info stays null when the account has no entry.
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo info = new AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo(account.GetUniqueId());
			try {
				int dummy = 0;
				if (this.FLedgerEntryInfos.Search(info, ref dummy))
				{
					Info = (AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo)this.FLedgerEntryInfos.get_Items(dummy);
				}
				else
				{
					Info = null;
				}
			} finally {
				info.Free();
			}
			Captioned = false;
			for (Index = 0; Index <= Columns.Count - 1; Index++)
			{
				if (this.GetColumnString(ref RowString, Index, account, balance, Info))
				{
					if (Captioned)
					{
						li.SubItems.Add(RowString);
					}
					else
					{
						li.Caption = RowString;
						Captioned = true;
					}
				}
			}
		}
		/// <summary>
		/// Produces the text for one column and returns false for hidden columns and for content
		/// types not handled here, so AssignRowSubItems skips them. Data is left empty when the
		/// balance or ledger info it needs is missing. Amounts are formatted by DecimalToStr with
		/// two decimals.
		/// </summary>
		protected internal bool GetColumnString(ref string Data, int Column, AccountsManagerInterfaceUnit.IAccount Account, AccountsManagerInterfaceUnit.IBalance Balance, AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo Info)
		{
			bool Result = false;
			Data = "";
			if (Columns[Column].Visible)
			{
				Result = true;
				Borland.Delphi.Currency Temp;
				switch (Columns[Column].ColumnContent)
				{
					case AccountsListFrameUnit.TALFColumnContentType.alfAccId:
						Data = Account.AccountId;
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfAccName:
						Data = Account.GetAccountName();
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfAccType:
						Data = TypesToStringsUnit.TTypesToStrings.GetAccountTypeString(Account.GetAccountType());
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfLedger:
						if (Balance != null)
						{
							Data = this.DecimalToStr(Balance.GetLedgerEntries());
						}
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfUnknownLedger:
						if (Balance != null)
						{
							Data = this.DecimalToStr(Balance.GetUnknownLedgerEntries());
						}
						break;
					// Debit side: the unknown ledger amount counts only when it is positive, and
					// the info's NotWKLedgerDeb is added to it. For example, unknown 30 and
					// NotWKLedgerDeb 12 give 42.00.
					case AccountsListFrameUnit.TALFColumnContentType.alfUnknownAndNotWKLedgerDeb:
						Temp = (Borland.Delphi.Currency)0;
						if (Balance != null)
						{
							if (Balance.GetUnknownLedgerEntries() > (Borland.Delphi.Currency)0)
							{
								Temp = Balance.GetUnknownLedgerEntries();
							}
							else
							{
								Temp = (Borland.Delphi.Currency)0;
							}
						}
						if (Info != null)
						{
							Temp += Info.NotWKLedgerDeb;
						}
						Data = this.DecimalToStr(Temp);
						break;
					// Credit side: the unknown amount counts only when it is negative, and it is
					// shown as an absolute value. For example, unknown -50 plus NotWKLedgerCred
					// -20 gives -70, displayed as 70.00.
					case AccountsListFrameUnit.TALFColumnContentType.alfUnknownAndNotWKLedgerCred:
						Temp = (Borland.Delphi.Currency)0;
						if (Balance != null)
						{
							if (Balance.GetUnknownLedgerEntries() < (Borland.Delphi.Currency)0)
							{
								Temp = Balance.GetUnknownLedgerEntries();
							}
							else
							{
								Temp = (Borland.Delphi.Currency)0;
							}
						}
						if (Info != null)
						{
							Temp += Info.NotWKLedgerCred;
						}
						Data = this.DecimalToStr((Borland.Delphi.Currency)Math.Abs((double)Temp));
						break;
					// Net of the unknown amount and both non-WK info amounts; the info is added
					// only when a balance exists.
					case AccountsListFrameUnit.TALFColumnContentType.alfUnknownAndNotWKLedger:
						Temp = (Borland.Delphi.Currency)0;
						if (Balance != null)
						{
							Temp = Balance.GetUnknownLedgerEntries();
						}
						else
						{
							Temp = (Borland.Delphi.Currency)0;
						}
						if (Balance != null)
						{
							if (Info != null)
							{
								Temp += (Info.NotWKLedgerCred + Info.NotWKLedgerDeb);
							}
						}
						Data = this.DecimalToStr(Temp);
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfWKLedgerDeb:
						if (Info != null)
						{
							Data = this.DecimalToStr(Info.WKLedgerDeb);
						}
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfWKLedgerCred:
						// Credit is shown as a positive number, while the net column below adds
						// the raw credit and debit values.
						if (Info != null)
						{
							Data = this.DecimalToStr((Borland.Delphi.Currency)Math.Abs((double)Info.WKLedgerCred));
						}
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfWKLedger:
						if (Info != null)
						{
							Data = this.DecimalToStr(Info.WKLedgerCred + Info.WKLedgerDeb);
						}
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfOpening:
						Data = this.DecimalToStr(this.GetOpeningOrLastYearsClosing(Account));
						break;
					// Balance accounts start from their opening amount, while other types start
					// from zero; unknown and non-WK amounts are then added. GetClosingBeforeWk
					// repeats this calculation for the check sum, so the two must be kept in step.
					case AccountsListFrameUnit.TALFColumnContentType.alfClosingBeforeWKLedger:
						Temp = (Borland.Delphi.Currency)0;
						if (Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.at_Balance)
						{
							Temp = this.GetOpeningOrLastYearsClosing(Account);
						}
						else
						{
							Temp = (Borland.Delphi.Currency)0;
						}
						if (Balance != null)
						{
							Temp += Balance.GetUnknownLedgerEntries();
						}
						if (Info != null)
						{
							Temp += (Info.NotWKLedgerDeb + Info.NotWKLedgerCred);
						}
						Data = this.DecimalToStr(Temp);
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfClosing:
						if (Balance != null)
						{
							Data = this.DecimalToStr(Balance.GetClosing());
						}
						break;
					// Extended columns read a field by DBName from either the account or the
					// balance; money fields use currency formatting and all other fields use the
					// field's own text.
					case AccountsListFrameUnit.TALFColumnContentType.alfExtended:
						switch (Columns[Column].ExtendedColumnClass)
						{
							case AccountsListFrameUnit.TALFExtendedColumnClass.alfeccAccount:
								if (Account.GetExtendedField(Columns[Column].DBName).GetFieldType() == AMConstantsUnit.TTableFieldType.ftMoney)
								{
									Data = this.DecimalToStr(Account.GetExtendedField(Columns[Column].DBName).GetToCurrency());
								}
								else
								{
									Data = Account.GetExtendedField(Columns[Column].DBName).GetToString();
								}
								break;
							case AccountsListFrameUnit.TALFExtendedColumnClass.alfeccBalance:
								if (Balance.GetExtendedField(Columns[Column].DBName).GetFieldType() == AMConstantsUnit.TTableFieldType.ftMoney)
								{
									Data = this.DecimalToStr(Balance.GetExtendedField(Columns[Column].DBName).GetToCurrency());
								}
								else
								{
									Data = Balance.GetExtendedField(Columns[Column].DBName).GetToString();
								}
								break;
						}
						// When zeros are to be hidden, text that parses as zero, such as 0.00, is
						// blanked. Text that StrToFloat rejects, including non-numeric values,
						// raises an exception that is caught, and the text is kept.
						if (!Columns[Column].ExtendedColumnShowZeros)
						{
							try {
								if (Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Data)) == 0)
								{
									Data = "";
								}
							} catch (System.Exception) {
								// non-numeric values are shown as they are
							}
						}
						break;
					default:
						Result = false;
						break;
				}
			}
			return Result;
		}
		/// <summary>
		/// In period mode the balance comes from the period, otherwise from the financial year if
		/// one is set. With neither set it returns null, and AddAccount then adds no row.
		/// </summary>
		protected internal AccountsManagerInterfaceUnit.IBalance GetBalance(AccountsManagerInterfaceUnit.IAccount aAccount)
		{
			AccountsManagerInterfaceUnit.IBalance Result;
			if (this.UsePeriodUniqueId())
			{
				Result = aAccount.GetPeriodBalance(this.FPeriodUniqueId);
			}
			else if (this.FFinancialYearUniqueId != -1)
			{
				Result = aAccount.GetFinancialYearBalance(this.FFinancialYearUniqueId);
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		/// <summary>
		/// Delegates to the shared helper, passing the current and previous ids and true for period
		/// mode or false for year mode.
		/// </summary>
		protected internal Borland.Delphi.Currency GetOpeningOrLastYearsClosing(AccountsManagerInterfaceUnit.IAccount Account)
		{
			Borland.Delphi.Currency Result;
			if (this.UsePeriodUniqueId())
			{
				Result = AMUtilitiesUnit.TAMUtilities.GetOpeningOrLastYearsClosing(Account, this.FPeriodUniqueId, this.FPreviousFYOrPeriodUniqueId, true);
			}
			else
			{
				Result = AMUtilitiesUnit.TAMUtilities.GetOpeningOrLastYearsClosing(Account, this.FFinancialYearUniqueId, this.FPreviousFYOrPeriodUniqueId, false);
			}
			return Result;
		}
		/// <summary>
		/// Rebuilds the list view columns from the collection, then refetches the rows and shows
		/// each footer panel only if its column type exists in the collection and that column is
		/// visible. It returns early while loading, while destroying, or when already rebuilding.
		/// </summary>
		protected internal void UpdateColumns()
		{
			if (this.FLoading || this.HasComponentState(CsDestroying) || this.FUpdatingColumns)
			{
				return;
			}
			this.AccountsListListView.Columns.BeginUpdate();
			this.FUpdatingColumns = true;
			try {
				this.AccountsListListView.Items.BeginUpdate();
				try {
					// The collection is updated from the current list view before the list view
					// columns are cleared, so that state read from the list view columns is not
					// lost.
					this.Columns.UpdateColumnsContent(this.AccountsListListView);
					this.AccountsListListView.Items.Clear();
					this.AccountsListListView.Columns.Clear();
					this.Columns.AddToListView(this.AccountsListListView);
					this.DisplayAccountList();
					bool OpeningAppeared = false;
					bool ClosingBeforeAppeared = false;
					bool ClosingAppeared = false;
					for (int index = 0; index <= this.Columns.Count - 1; index++)
					{
						switch (this.Columns[index].ColumnContent)
						{
							case AccountsListFrameUnit.TALFColumnContentType.alfOpening:
								this.OpeningCheckSumPanel.Visible = this.Columns[index].Visible;
								OpeningAppeared = true;
								break;
							case AccountsListFrameUnit.TALFColumnContentType.alfClosingBeforeWKLedger:
								this.ClosingBeforeWkCheckSumPanel.Visible = this.Columns[index].Visible;
								ClosingBeforeAppeared = true;
								break;
							case AccountsListFrameUnit.TALFColumnContentType.alfClosing:
								this.ClosingCheckSumPanel.Visible = this.Columns[index].Visible;
								ClosingAppeared = true;
								break;
							default:
								break;
						}
					}
					// A panel whose column type is not in the collection at all is hidden.
					if (!OpeningAppeared)
					{
						this.OpeningCheckSumPanel.Visible = false;
					}
					if (!ClosingBeforeAppeared)
					{
						this.ClosingBeforeWkCheckSumPanel.Visible = false;
					}
					if (!ClosingAppeared)
					{
						this.ClosingCheckSumPanel.Visible = false;
					}
				} finally {
					this.AccountsListListView.Items.EndUpdate();
				}
			} finally {
				this.FUpdatingColumns = false;
				this.AccountsListListView.Columns.EndUpdate();
			}
		}
		/// <summary>
		/// Finds the list view column whose Tag equals the item's index and copies the item's
		/// settings onto it, then runs a full UpdateColumns.
		/// </summary>
		protected internal void UpdateColumn(AccountsListFrameUnit.TALFColumn Item)
		{
			if (this.FLoading || this.HasComponentState(CsDestroying) || this.FUpdatingColumns)
			{
				return;
			}
			if (Item != null)
			{
				int ColumnTag = Item.Index;
				for (int index = 0; index <= this.AccountsListListView.Columns.Count - 1; index++)
				{
					if (this.AccountsListListView.Columns.get_Items(index).Tag == ColumnTag)
					{
						Item.AssignToListColumn(this.AccountsListListView.Columns.get_Items(index), ColumnTag);
						break;
					}
				}
			}
			this.UpdateColumns();
		}
		/// <summary>
		/// Dispatches account changes from the manager to the single-row handlers.
		/// </summary>
		protected internal void AccountNotify(AccountsManagerInterfaceUnit.TAMNotifyEvent Command, AccountsManagerInterfaceUnit.IAccount aAccount, AccountsManagerInterfaceUnit.IAccount aOldAccount)
		{
			switch(Command)
			{
				case AccountsManagerInterfaceUnit.TAMNotifyEvent.an_Insert:
				{
					AccountsListFrameUnit.TAccountsListFrame.TListObj obj;
					// The new account is fetched again through a query so that it carries the
					// balances for the current period or year; element 0 of that list is used.
					AccountsManagerInterfaceUnit.IAccountList acclist = this.GetAccountList(aAccount.GetUniqueId());
					if (this.Columns.ContainsVisibleLedgerColumn())
					{
						// When a ledger column is visible, an empty info entry is added for the
						// new account so that later lookups and updates find it.
						this.FLedgerEntryInfos.Add(new AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo(aAccount.GetUniqueId()));
					}
					obj = new AccountsListFrameUnit.TAccountsListFrame.TListObj(acclist.GetAccount(0));
					this.FAccounts.Add(obj);
					// AlwaysAdd is true, so the new row appears even if the account is internal or
					// zero and without the type filter, but still only if it has a balance. The
					// row is appended at the end rather than at its sorted position.
					this.AddAccount(acclist.GetAccount(0), obj, true);
					break;
				}
				case AccountsManagerInterfaceUnit.TAMNotifyEvent.an_Edit:
					this.ModifyAccount(aAccount);
					break;
				case AccountsManagerInterfaceUnit.TAMNotifyEvent.an_Delete:
					this.DeleteAccount(aAccount);
					break;
			};
		}
		void AccountsManagerInterfaceUnit.IAccountNotify.AccountNotify(AccountsManagerInterfaceUnit.TAMNotifyEvent Command, AccountsManagerInterfaceUnit.IAccount aAccount, AccountsManagerInterfaceUnit.IAccount aOldAccount)
		{
			this.AccountNotify(Command, aAccount, aOldAccount);
		}
		/// <summary>
		/// Reacts only to inserted or edited balances that belong to the current period or year or
		/// to the previous one; all other balances and deletions are ignored.
		/// </summary>
		protected internal void BalanceNotify(AccountsManagerInterfaceUnit.TAMNotifyEvent Command, AccountsManagerInterfaceUnit.IBalance aBalance, AccountsManagerInterfaceUnit.IBalance aOldBalance)
		{
			if (Command == AccountsManagerInterfaceUnit.TAMNotifyEvent.an_Edit || Command == AccountsManagerInterfaceUnit.TAMNotifyEvent.an_Insert)
			{
				if (this.UsePeriodUniqueId())
				{
					// Balances without a period id (-1) are skipped in period mode.
					if (aBalance.GetPeriodUniqueId() != -1)
					{
						if (aBalance.GetPeriodUniqueId() == this.FPeriodUniqueId || aBalance.GetPeriodUniqueId() == this.FPreviousFYOrPeriodUniqueId)
						{
							this.ModifyBalance(aBalance);
						}
					}
				}
				else if (aBalance.GetFinancialYearUniqueId() != -1)
				{
					if (aBalance.GetFinancialYearUniqueId() == this.FFinancialYearUniqueId || aBalance.GetFinancialYearUniqueId() == this.FPreviousFYOrPeriodUniqueId)
					{
						this.ModifyBalance(aBalance);
					}
				}
			}
		}
		void AccountsManagerInterfaceUnit.IBalanceNotify.BalanceNotify(AccountsManagerInterfaceUnit.TAMNotifyEvent Command, AccountsManagerInterfaceUnit.IBalance aBalance, AccountsManagerInterfaceUnit.IBalance aOldBalance)
		{
			this.BalanceNotify(Command, aBalance, aOldBalance);
		}
		/// <summary>
		/// Runs only while a ledger column is visible. It refreshes that account's ledger info and
		/// redraws its row if the row is shown.
		/// </summary>
		protected internal void LedgerEntryNotify(AccountsManagerInterfaceUnit.TAMNotifyEvent Command, AccountsManagerInterfaceUnit.ILedgerEntry aLedgerEntry)
		{
			if (this.Columns.ContainsVisibleLedgerColumn())
			{
				this.UpdateLedgerEntryInfoList(aLedgerEntry.GetAccountUniqueId());
				Borland.Vcl.TListItem li = this.GetListItemByAccountId(aLedgerEntry.GetAccountUniqueId());
				if (li != null)
				{
					li.SubItems.Clear();
					this.AssignRowSubItems(li);
				}
			}
		}
		void AccountsManagerInterfaceUnit.ILedgerEntryNotify.LedgerEntryNotify(AccountsManagerInterfaceUnit.TAMNotifyEvent Command, AccountsManagerInterfaceUnit.ILedgerEntry aLedgerEntry)
		{
			this.LedgerEntryNotify(Command, aLedgerEntry);
		}
		/// <summary>
		/// When the database is opened the list is fully refreshed; when it is closed the manager
		/// is detached through the property setter, which also unregisters the observer.
		/// </summary>
		protected internal void AccountsManagerNotify(AccountsManagerInterfaceUnit.TAMGlobalNotify Command, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager)
		{
			switch(Command)
			{
				case AccountsManagerInterfaceUnit.TAMGlobalNotify.agn_DatabaseOpened:
				{
					this.DisplayAccountList();
					break;
				}
				case AccountsManagerInterfaceUnit.TAMGlobalNotify.agn_DatabaseClosed:
					this.AccountsManager = null;
					break;
			};
		}
		void AccountsManagerInterfaceUnit.IAccountsManagerNotify.AccountsManagerNotify(AccountsManagerInterfaceUnit.TAMGlobalNotify Command, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager)
		{
			this.AccountsManagerNotify(Command, aAccountsManager);
		}
		/// <summary>
		/// Setters for the display filters refill the rows from the cached FAccounts without
		/// querying the manager again.
		/// </summary>
		protected internal void SetShowInternalAccounts(bool Value)
		{
			this.FShowInternalAccounts = Value;
			this.FillListView();
		}
		/// <summary>
		/// Period mode requires both a financial year and a period id, so a period id alone does
		/// not change which balance is used.
		/// </summary>
		protected internal bool UsePeriodUniqueId()
		{
			return this.FFinancialYearUniqueId != -1 && this.FPeriodUniqueId != -1;
		}
		/// <summary>
		/// Hiding the panel does not stop the totals from being computed; it only stops the idle
		/// repositioning.
		/// </summary>
		protected internal void SetShowCheckSums(bool Value)
		{
			this.FShowCheckSums = Value;
			this.CheckSumPanel.Visible = this.FShowCheckSums;
		}
		/// <summary>
		/// Lines each footer panel up under its column. Left starts at the list view's left edge
		/// minus the horizontal scroll offset and moves right by each column's width in display
		/// order, and each panel is made 4 pixels narrower than its column. For example, with no
		/// scroll, a left edge of 0 and widths 80, 200 and 100 where the third column is the
		/// opening one, the opening panel gets left 280 and width 96.
		/// </summary>
		protected internal void CalcCheckSumLabelsPos()
		{
			Borland.Vcl.TListColumn Column;
			int Index;
			int Left = this.AccountsListListView.Left - Borland.Vcl.Units.Windows.GetScrollPos(this.AccountsListListView.Handle, SB_HORZ);
			bool Changed = false;
			for (Index = 0; Index <= this.AccountsListListView.Columns.Count - 1; Index++)
			{
				Column = this.AccountsListListView.Columns.get_Items(Index);
				// The list view column's Tag is used as the index into the column collection.
				switch (this.Columns[Column.Tag].FColumnContent)
				{
					case AccountsListFrameUnit.TALFColumnContentType.alfOpening:
						Changed = this.SetPanelPos(this.OpeningCheckSumPanel, Left, Column.Width - 4) || Changed;
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfClosingBeforeWKLedger:
						Changed = this.SetPanelPos(this.ClosingBeforeWkCheckSumPanel, Left, Column.Width - 4) || Changed;
						break;
					case AccountsListFrameUnit.TALFColumnContentType.alfClosing:
						Changed = this.SetPanelPos(this.ClosingCheckSumPanel, Left, Column.Width - 4) || Changed;
						break;
				}
				Left += Column.Width;
			}
			// The help label sits 4 pixels left of whichever of the opening and closing panels is
			// further left, and moves further left still if the closing-before-WK panel is visible
			// and lies left of that.
			if (this.OpeningCheckSumPanel.Left < this.ClosingCheckSumPanel.Left)
			{
				this.CheckSumHelpLabel.Left = this.OpeningCheckSumPanel.Left - this.CheckSumHelpLabel.Width - 4;
			}
			else
			{
				this.CheckSumHelpLabel.Left = this.ClosingCheckSumPanel.Left - this.CheckSumHelpLabel.Width - 4;
			}
			if (this.ClosingBeforeWkCheckSumPanel.Visible)
			{
				this.CheckSumHelpLabel.Left = Math.Min(this.CheckSumHelpLabel.Left, this.ClosingBeforeWkCheckSumPanel.Left - this.CheckSumHelpLabel.Width - 4);
			}
			// The panel is repainted only when SetPanelPos moved or resized something, which
			// avoids a repaint on every idle call.
			if (Changed)
			{
				this.CheckSumPanel.Invalidate();
			}
		}
		protected internal void SetHideZeroAccounts(bool Value)
		{
			this.FHideZeroAccounts = Value;
			this.FillListView();
		}
		/// <summary>
		/// Lists all periods with the newest begin date first, so the entry just after the current
		/// period is the one before it. With a predecessor, the id filter is replaced by a date
		/// window from the predecessor's begin date to the current period's end date. For example,
		/// with periods ordered P3, P2, P1 and current P2, the previous id becomes P1 and the
		/// window spans P1's begin date to P2's end date. Returns null when the query matches
		/// nothing.
		/// </summary>
		protected internal AccountsManagerInterfaceUnit.IPeriodList GetThisAndPreviousPeriods()
		{
			AccountsManagerInterfaceUnit.IPeriodList Result;
			int Counter;
			AccountsManagerInterfaceUnit.IPeriodQuery Query = this.FAM.NewPeriodQuery();
			Query.SetSortOrder(AccountsManagerInterfaceUnit.TPeriodSortOrder.pso_SortOrderBeginDate);
			Query.SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection.aso_Descending);
			AccountsManagerInterfaceUnit.IPeriodList PerList = this.FAM.GetPeriodList(Query);
			Query = this.FAM.NewPeriodQuery();
			Query.SetPeriodUniqueId(this.FPeriodUniqueId);
			this.FPreviousFYOrPeriodUniqueId = -1;
			for (Counter = 0; Counter <= PerList.GetCount() - 1; Counter++)
			{
				if (PerList.GetPeriod(Counter).GetUniqueId() == this.FPeriodUniqueId)
				{
					// If the current period is the oldest one or is not found, the query keeps
					// only the current period id and the previous id stays -1.
					if (Counter < PerList.GetCount() - 1)
					{
						Query.SetPeriodUniqueId(-1);
						Query.SetEndDateAsFrom(PerList.GetPeriod(Counter + 1).GetBeginDate());
						Query.SetBeginDateUpTo(PerList.GetPeriod(Counter).GetEndDate());
						this.FPreviousFYOrPeriodUniqueId = PerList.GetPeriod(Counter + 1).GetUniqueId();
					}
					break;
				}
			}
			Result = this.FAM.GetPeriodList(Query);
			if (Result.GetCount() == 0)
			{
				Result = null;
			}
			return Result;
		}
		/// <summary>
		/// Same approach as GetThisAndPreviousPeriods, but the years are sorted by end date, newest
		/// first, and the window uses the previous year's begin date and the current year's end
		/// date.
		/// </summary>
		protected internal AccountsManagerInterfaceUnit.IFinancialYearList GetThisAndPreviousFinancialYears()
		{
			AccountsManagerInterfaceUnit.IFinancialYearList Result;
			int Counter;
			AccountsManagerInterfaceUnit.IFinancialYearQuery Query = this.FAM.NewFinancialYearQuery();
			Query.SetSortOrder(AccountsManagerInterfaceUnit.TFinancialYearSortOrder.fyso_SortOrderEndDate);
			Query.SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection.aso_Descending);
			AccountsManagerInterfaceUnit.IFinancialYearList FYList = this.FAM.GetFinancialYearList(Query);
			Query = this.FAM.NewFinancialYearQuery();
			Query.SetFinancialYearUniqueId(this.FFinancialYearUniqueId);
			this.FPreviousFYOrPeriodUniqueId = -1;
			for (Counter = 0; Counter <= FYList.GetCount() - 1; Counter++)
			{
				if (FYList.GetFinancialYear(Counter).GetUniqueId() == this.FFinancialYearUniqueId)
				{
					if (Counter < FYList.GetCount() - 1)
					{
						Query.SetFinancialYearUniqueId(-1);
						Query.SetBeginDateAsFrom(FYList.GetFinancialYear(Counter + 1).GetBeginDate());
						Query.SetEndDateUpTo(FYList.GetFinancialYear(Counter).GetEndDate());
						this.FPreviousFYOrPeriodUniqueId = FYList.GetFinancialYear(Counter + 1).GetUniqueId();
					}
					break;
				}
			}
			Result = this.FAM.GetFinancialYearList(Query);
			if (Result.GetCount() == 0)
			{
				Result = null;
			}
			return Result;
		}
		protected internal void SetRegistrySection(string Value)
		{
			this.FRegistrySection = Value;
		}
		/// <summary>
		/// Skipped at design time or when no registry section is set. The collection is updated
		/// from the list view first so that the written values reflect the list view's current
		/// columns.
		/// </summary>
		protected internal void WriteToRegistry()
		{
			if (!this.HasComponentState(CsDesigning))
			{
				if (!string.IsNullOrEmpty(this.FRegistrySection))
				{
					this.Columns.UpdateColumnsContent(this.AccountsListListView);
					this.Columns.WriteToRegistry(this.FRegistrySection, FScaleRatio);
				}
			}
		}
		protected internal bool GetMultiSelect()
		{
			return this.AccountsListListView.MultiSelect;
		}
		protected internal void SetMultiSelect(bool Value)
		{
			this.AccountsListListView.MultiSelect = Value;
		}
		/// <summary>
		/// Convenience overload for callers that do not need the row index.
		/// </summary>
		protected internal Borland.Vcl.TListItem GetListItemByAccountId(int Id)
		{
			Borland.Vcl.TListItem Result;
			int dummy = 0;
			Result = this.GetListItemByAccountId(Id, ref dummy);
			return Result;
		}
		/// <summary>
		/// Linear scan comparing each row's account id. Returns null and leaves Index unchanged
		/// when no row matches.
		/// </summary>
		protected internal Borland.Vcl.TListItem GetListItemByAccountId(int Id, ref int Index)
		{
			Borland.Vcl.TListItem Result;
			Borland.Vcl.TListItem li = null;
			for (int index = 0; index <= this.AccountsListListView.Items.Count - 1; index++)
			{
				if (((TAccountsListFrame.TListObj)this.AccountsListListView.Items[index].Data).Account.GetUniqueId() == Id)
				{
					li = this.AccountsListListView.Items[index];
					Index = index;
					break;
				}
			}
			Result = li;
			return Result;
		}
		/// <summary>
		/// A row is added unless the account is internal and internal accounts are hidden, or it is
		/// zero and zero accounts are hidden; AlwaysAdd overrides both checks. An account without a
		/// balance for the current year or period never gets a row. For example, an internal
		/// account with ShowInternalAccounts false and AlwaysAdd false is skipped.
		/// </summary>
		protected internal void AddAccount(AccountsManagerInterfaceUnit.IAccount aAccount, AccountsListFrameUnit.TAccountsListFrame.TListObj ListObj, bool AlwaysAdd)
		{
			Borland.Vcl.TListItem li;
			AccountsManagerInterfaceUnit.IBalance Balance;
			if (AlwaysAdd || this.FShowInternalAccounts || !aAccount.GetInternal())
			{
				Balance = this.GetBalance(aAccount);
				if (Balance != null)
				{
					if (AlwaysAdd || !this.HideZeroAccounts || !this.IsZeroAccount(aAccount, Balance))
					{
						li = this.TryAddListItem();
						li.Data = ListObj;
						this.AssignRowSubItems(li);
					}
				}
			}
		}
		/// <summary>
		/// Tries Items.Add again each time it throws, giving up after 11 failures, in which case
		/// null is returned.
		/// </summary>
		protected internal Borland.Vcl.TListItem TryAddListItem()
		{
			Borland.Vcl.TListItem Result = null;
			int TryCount = 0;
			do {
				try {
					Result = this.AccountsListListView.Items.Add();
				} catch (System.Exception) {
					TryCount++;
				}
			} while (!(Result != null || TryCount > 10));
			return Result;
		}
		/// <summary>
		/// Only a row that is currently shown is updated. Because the row's Data is the same
		/// TListObj held in FAccounts, replacing Account here also updates the cached list.
		/// </summary>
		protected internal void ModifyAccount(AccountsManagerInterfaceUnit.IAccount aAccount)
		{
			Borland.Vcl.TListItem li = this.GetListItemByAccountId(aAccount.GetUniqueId());
			if (li != null)
			{
				li.SubItems.Clear();
				((AccountsListFrameUnit.TAccountsListFrame.TListObj)li.Data).Account = aAccount;
				this.AssignRowSubItems(li);
			}
		}
		/// <summary>
		/// Removes an account everywhere it is held. Its amounts are subtracted from the totals
		/// while its row still exists, then its ledger info and its FAccounts wrapper (the last one
		/// matching the id) are removed. An account without a row is still removed from both lists.
		/// </summary>
		protected internal void DeleteAccount(AccountsManagerInterfaceUnit.IAccount aAccount)
		{
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo info;
			Borland.Vcl.TListItem it;
			int index = 0;
			it = this.GetListItemByAccountId(aAccount.GetUniqueId(), ref index);
			if (it != null)
			{
				this.CalculateCheckSums(((AccountsListFrameUnit.TAccountsListFrame.TListObj)it.Data).Account, false);
				this.UpdateCheckSumLabels();
				this.AccountsListListView.Items.Delete(index);
			}
			info = new AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo(aAccount.GetUniqueId());
			try {
				// The same index variable is reused as the position found by the sorted search.
				if (this.FLedgerEntryInfos.Search(info, ref index))
				{
					this.FLedgerEntryInfos.Delete(index);
				}
			} finally {
				info.Free();
			}
			for (index = this.FAccounts.Count - 1; index >= 0; index--)
			{
				if (((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.FAccounts.get_Items(index)).Account.GetUniqueId() == aAccount.GetUniqueId())
				{
					this.FAccounts.Delete(index);
					break;
				}
			}
		}
		/// <summary>
		/// With a visible row, the cached balance is updated incrementally: the old amounts are
		/// subtracted from the totals, opening, closing and extended fields are copied in, the row
		/// is redrawn, and the new amounts are added. Subtracting before the values change is what
		/// keeps the totals correct.
		/// </summary>
		protected internal void ModifyBalance(AccountsManagerInterfaceUnit.IBalance aBalance)
		{
			int Counter;
			Borland.Vcl.TListItem li = this.GetListItemByAccountId(aBalance.GetAccountUniqueId());
			AccountsManagerInterfaceUnit.IAccount aaccount;
			AccountsManagerInterfaceUnit.IBalance bal;
			if (li != null)
			{
				li.SubItems.Clear();
				aaccount = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)li.Data).Account;
				// The cached balance is looked up by the incoming balance's own period or year id,
				// which may be the previous one rather than the current one.
				if (this.UsePeriodUniqueId())
				{
					bal = aaccount.GetPeriodBalance(aBalance.GetPeriodUniqueId());
				}
				else
				{
					bal = aaccount.GetFinancialYearBalance(aBalance.GetFinancialYearUniqueId());
				}
				if (bal != null)
				{
					this.CalculateCheckSums(aaccount, false);
					bal.SetOpening(aBalance.GetOpening());
					bal.SetClosing(aBalance.GetClosing());
					this.UpdateBalanceExtendedFields(bal, aBalance);
					this.AssignRowSubItems(li);
					this.CalculateCheckSums(aaccount, true);
					this.UpdateCheckSumLabels();
				}
			}
			else
			{
				// Without a row, for example for an account hidden as zero, the cached balance is
				// updated, including ledger amounts in period mode, and the whole list is refilled
				// so that the account can appear if it is no longer zero.
				for (Counter = 0; Counter <= this.FAccounts.Count - 1; Counter++)
				{
					aaccount = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.FAccounts.get_Items(Counter)).Account;
					if (aBalance.GetAccountUniqueId() == aaccount.GetUniqueId())
					{
						if (this.UsePeriodUniqueId())
						{
							bal = aaccount.GetPeriodBalance(aBalance.GetPeriodUniqueId());
						}
						else
						{
							bal = aaccount.GetFinancialYearBalance(aBalance.GetFinancialYearUniqueId());
						}
						if (bal != null)
						{
							bal.SetOpening(aBalance.GetOpening());
							if (this.UsePeriodUniqueId())
							{
								bal.SetLedgerEntriesDebit(aBalance.GetLedgerEntriesDebit());
								bal.SetLedgerEntriesCredit(aBalance.GetLedgerEntriesCredit());
								bal.SetUnknownLedgerEntries(aBalance.GetUnknownLedgerEntries());
							}
							bal.SetClosing(aBalance.GetClosing());
							this.FillListView();
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns the AccountId of each selected row in list order, or null when nothing is
		/// selected; the caller owns the returned list. If reading fails part way, the partial list
		/// is freed and null is returned.
		/// </summary>
		protected internal Borland.Vcl.TStringList GetSelectedAccountIds()
		{
			Borland.Vcl.TStringList Result;
			Borland.Vcl.TListItem li;
			int Counter;
			Result = null;
			if (this.AccountsListListView.SelCount > 0)
			{
				Result = new Borland.Vcl.TStringList();
				try {
					for (Counter = 0; Counter <= this.AccountsListListView.Items.Count - 1; Counter++)
					{
						li = this.AccountsListListView.Items[Counter];
						if (li.Selected)
						{
							Result.Add(((AccountsListFrameUnit.TAccountsListFrame.TListObj)li.Data).Account.AccountId);
						}
					}
				} catch (System.Exception) {
					object Obj = Result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref Obj);
					Result = Obj as Borland.Vcl.TStringList;
				}
			}
			return Result;
		}
		/// <summary>
		/// Clears the selection, then selects each row whose AccountId exactly matches a string in
		/// Value, and scrolls so that the first selected row can be seen. A null Value leaves
		/// nothing selected.
		/// </summary>
		protected internal void SetSelectedAccountIds(Borland.Vcl.TStringList Value)
		{
			this.AccountsListListView.ClearSelection();
			if (Value != null)
			{
				for (int index = 0; index <= this.AccountsListListView.Items.Count - 1; index++)
				{
					for (int index_1 = 0; index_1 <= Value.Count - 1; index_1++)
					{
						if (((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.AccountsListListView.Items[index].Data).Account.AccountId == Value.get_Strings(index_1))
						{
							this.AccountsListListView.Items[index].Selected = true;
							break;
						}
					}
				}
			}
			this.FocusFirstSelected();
		}
		/// <summary>
		/// Sort comparison for the ledger info list that returns the difference of the Ids; for
		/// example, Ids 5 and 9 give -4, so 5 sorts first.
		/// </summary>
		protected internal int CompareLedgerEntryInfo(System.Object Obj1, System.Object Obj2)
		{
			return (Obj1 as AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo).Equal((Obj2 as AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo));
		}
		/// <summary>
		/// With Add true the account's amounts are added to the three totals, with false they are
		/// subtracted, so a false call followed by a true call around a change updates the totals
		/// incrementally. Internal accounts never count. The opening amount always counts; the two
		/// closing totals count only when the account has a balance.
		/// </summary>
		protected internal void CalculateCheckSums(AccountsManagerInterfaceUnit.IAccount Account, bool Add)
		{
			AccountsManagerInterfaceUnit.IBalance bal;
			if (!Account.GetInternal())
			{
				bal = this.GetBalance(Account);
				if (Add)
				{
					this.FOpeningCheckSum += this.GetOpeningOrLastYearsClosing(Account);
				}
				else
				{
					this.FOpeningCheckSum -= this.GetOpeningOrLastYearsClosing(Account);
				}
				if (bal != null)
				{
					if (Add)
					{
						this.FClosingBeforeWkCheckSum += this.GetClosingBeforeWk(Account, bal);
					}
					else
					{
						this.FClosingBeforeWkCheckSum -= this.GetClosingBeforeWk(Account, bal);
					}
				}
				if (bal != null)
				{
					if (Add)
					{
						this.FClosingCheckSum += bal.GetClosing();
					}
					else
					{
						this.FClosingCheckSum -= bal.GetClosing();
					}
				}
			}
		}
		/// <summary>
		/// Footer captions use the same two-decimal number format as the cells.
		/// </summary>
		protected internal void UpdateCheckSumLabels()
		{
			this.OpeningCheckSumLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF(this.FOpeningCheckSum, Borland.Vcl.TFloatFormat.ffNumber, 2);
			this.ClosingBeforeWkCheckSumLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF(this.FClosingBeforeWkCheckSum, Borland.Vcl.TFloatFormat.ffNumber, 2);
			this.ClosingCheckSumLabel.Caption = Borland.Vcl.Units.SysUtils.CurrToStrF(this.FClosingCheckSum, Borland.Vcl.TFloatFormat.ffNumber, 2);
		}
		protected internal bool GetAccountListFocused()
		{
			return this.AccountsListListView.Focused();
		}
		/// <summary>
		/// Walks the list view's columns, not the whole collection, so only balance extended fields
		/// that currently have a column are copied by DBName.
		/// </summary>
		protected internal void UpdateBalanceExtendedFields(AccountsManagerInterfaceUnit.IBalance BalToUpdate, AccountsManagerInterfaceUnit.IBalance BalWithData)
		{
			AccountsListFrameUnit.TALFColumn Column;
			for (int index = 0; index <= this.AccountsListListView.Columns.Count - 1; index++)
			{
				Borland.Vcl.TListColumn li = this.AccountsListListView.Columns.get_Items(index);
				Column = this.Columns[li.Tag];
				if (Column.FColumnContent == AccountsListFrameUnit.TALFColumnContentType.alfExtended && Column.ExtendedColumnClass == AccountsListFrameUnit.TALFExtendedColumnClass.alfeccBalance)
				{
					BalToUpdate.GetExtendedField(Column.DBName).SetValue(BalWithData.GetExtendedField(Column.DBName).GetValue());
				}
			}
		}
		/// <summary>
		/// Makes visible the row VisibleRowCount - 1 below the first selected row, clamped to the
		/// last row, so that the selected row ends up near the top. For example, with the first
		/// selection at index 10, 15 visible rows and 20 items, position 24 is clamped to 19. With
		/// no selection the list scrolls to the first row.
		/// </summary>
		protected internal void FocusFirstSelected()
		{
			int Index;
			for (Index = 0; Index <= this.AccountsListListView.Items.Count - 1; Index++)
			{
				if (this.AccountsListListView.Items[Index].Selected)
				{
					int Position = this.AccountsListListView.Items[Index].Index + this.AccountsListListView.VisibleRowCount - 1;
					if (Position >= this.AccountsListListView.Items.Count)
					{
						Position = this.AccountsListListView.Items.Count - 1;
					}
					this.AccountsListListView.Items[Position].MakeVisible(true);
					return;
				}
			}
			if (this.AccountsListListView.Items.Count > 0)
			{
				this.AccountsListListView.Items[0].MakeVisible(true);
			}
		}
		protected internal void SetShowBalanceAccounts(bool Value)
		{
			this.FShowBalanceAccounts = Value;
			this.FillListView();
		}
		protected internal void SetShowIncomeAccounts(bool Value)
		{
			this.FShowIncomeAccounts = Value;
			this.FillListView();
		}
		/// <summary>
		/// Records the scaling ratio before the base class rescales; for example, M = 144 and D =
		/// 96 give 1.5.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			this.FScaleRatio = M / ((double)D);
			base.ChangeScale(M, D);
		}
		/// <summary>
		/// After normal handling, focus given to the frame is passed on to the list view when it
		/// can take focus.
		/// </summary>
		protected internal override void WndProc(ref Borland.Vcl.TMessage WPMessage)
		{
			base.WndProc(ref WPMessage);
			if (WPMessage.Msg == WM_SETFOCUS)
			{
				if (this.AccountsListListView.CanFocus())
				{
					this.AccountsListListView.SetFocus();
				}
			}
		}
		/// <summary>
		/// Column settings are written to the registry before the collection is freed, since
		/// writing needs it. Detaching the manager at the end unregisters the frame as an observer.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				this.WriteToRegistry();
				object Columns = this.FALFColumns;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Columns);
				this.FALFColumns = Columns as AccountsListFrameUnit.TALFColumns;
				object LedgerEntryInfos = this.FLedgerEntryInfos;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LedgerEntryInfos);
				this.FLedgerEntryInfos = LedgerEntryInfos as SortedObjectListUnit.TSortedObjectList;
				object Accounts = this.FAccounts;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Accounts);
				this.FAccounts = Accounts as Borland.Vcl.TObjectList;
				object Events = this.ApplicationEvents;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Events);
				this.ApplicationEvents = Events as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
				this.AccountsManager = null;
				base.Destroy();
				Disposed_ = true;
			}
		}
		public void RefreshAccountList()
		{
			this.DisplayAccountList();
		}
		/// <summary>
		/// Same guards as WriteToRegistry; the column collection applies the values it reads using
		/// the current scale ratio.
		/// </summary>
		public void ReadFromRegistry()
		{
			if (!this.HasComponentState(CsDesigning))
			{
				if (!string.IsNullOrEmpty(this.FRegistrySection))
				{
					this.Columns.ReadFromRegistry(this.FRegistrySection, FScaleRatio);
				}
			}
		}
		/// <summary>
		/// Columns whose print width is still 0 get one computed from their current settings.
		/// </summary>
		public void InitAfterLoaded()
		{
			for (int index = 0; index <= this.Columns.Count - 1; index++)
			{
				if (this.Columns[index].PrintWidth == 0)
				{
					this.Columns[index].UpdatePrintWidth();
				}
			}
		}
		/// <summary>
		/// Printing defaults to portrait and switches both the report and the printer to landscape
		/// when the report is wider than the printable width. The report is then previewed or sent
		/// to the printer according to aPreview.
		/// </summary>
		public void Print(DataProviderInterfaceUnit.IDataProvider DataProvider, string Caption, bool aPreview, int aNoOfPrintOuts = 1)
		{
			int CalculatedPageWidth;
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.SetPaperOrientation(Borland.Vcl.TPrinterOrientation.poPortrait);
			TAccountsListFrameReport ReportObj = new TAccountsListFrameReport(DataProvider, Caption, this.Columns, this.AccountsListListView);
			ReportTypesUnit.IRendableReportData LocReportObj = ReportObj;
			try {
				CalculatedPageWidth = this.GetPrintablePageWidth(ReportObj);
				if (ReportObj.GetWidth() > CalculatedPageWidth)
				{
					ReportObj.DefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poLandscape;
					ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.SetPaperOrientation(Borland.Vcl.TPrinterOrientation.poLandscape);
				}
				if (aPreview)
				{
					ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(LocReportObj);
				}
				else
				{
					ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(LocReportObj, null);
				}
			} finally {
				LocReportObj = null;
			}
		}
		public AccountsManagerInterfaceUnit.IAccount GetSelectedAccount()
		{
			AccountsManagerInterfaceUnit.IAccount Result;
			if (this.AccountsListListView.Selected != null && this.AccountsListListView.Selected.Data != null)
			{
				Result = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.AccountsListListView.Selected.Data).Account;
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		/// <summary>
		/// Fetches the selected account again through a query instead of returning the cached
		/// object; returns null unless exactly one account comes back.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccount GetSelectedAccountCopy()
		{
			AccountsManagerInterfaceUnit.IAccount Result;
			AccountsManagerInterfaceUnit.IAccountList AccountList;
			Result = null;
			AccountsManagerInterfaceUnit.IAccount Account = this.GetSelectedAccount();
			if (Account != null)
			{
				AccountList = this.GetAccountList(Account.GetUniqueId());
				if (AccountList.GetCount() == 1)
				{
					Result = AccountList.GetAccount(0);
				}
			}
			return Result;
		}
		/// <summary>
		/// Moves the selection down one row as a side effect and returns that row's account, or
		/// null when there is no selection.
		/// </summary>
		public AccountsManagerInterfaceUnit.IAccount GetNextAccount()
		{
			AccountsManagerInterfaceUnit.IAccount Result;
			Borland.Vcl.TListView il = this.AccountsListListView;
			Result = null;
			if (il.Selected != null)
			{
				il.Selected = il.Items[il.Selected.Index + 1];
				if (il.Selected != null && il.Selected.Data != null)
				{
					Result = ((AccountsListFrameUnit.TAccountsListFrame.TListObj)il.Selected.Data).Account;
					il.Selected.MakeVisible(false);
				}
				else
				{
					Result = null;
				}
			}
			return Result;
		}
		/// <summary>
		/// Selects every row whose AccountId falls within the parsed interval text, then scrolls
		/// the first match into view.
		/// </summary>
		public void SetSelectedAccountsWithInterval(string Interval)
		{
			int Index;
			AccountIntervalUnit.TIntervalInfoList LA = new AccountIntervalUnit.TIntervalInfoList(true);
			this.AccountsListListView.ClearSelection();
			try {
				LA.Parse(Interval, false);
				for (Index = 0; Index <= this.AccountsListListView.Items.Count - 1; Index++)
				{
					if (LA.ContainsAccount(((AccountsListFrameUnit.TAccountsListFrame.TListObj)this.AccountsListListView.Items[Index].Data).Account.AccountId, true))
					{
						this.AccountsListListView.Items[Index].Selected = true;
					}
				}
			} finally {
				LA.Free();
			}
			this.FocusFirstSelected();
		}
		[System.ComponentModel.Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
		{
			get
			{
				return this.FAM;
			}
			set
			{
				this.SetAccountsManager(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public AccountsManagerUIInterfaceUnit.IChartOfAccounts ChartOfAccounts
		{
			get
			{
				return this.FCOA;
			}
			set
			{
				this.FCOA = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool AllowColumnSorting
		{
			get
			{
				return this.FAllowColumnSorting;
			}
			set
			{
				this.SetAllowColumnSorting(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool AllowKeys
		{
			get
			{
				return this.FAllowKeys;
			}
			set
			{
				this.FAllowKeys = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int FinancialYearUniqueId
		{
			get
			{
				return this.FFinancialYearUniqueId;
			}
			set
			{
				this.SetFinancialYearUniqueId(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int PeriodUniqueId
		{
			get
			{
				return this.FPeriodUniqueId;
			}
			set
			{
				this.SetPeriodUniqueId(value);
			}
		}
		/// <summary>
		/// Read-only; its value is valid only after the last account query built the period or year
		/// list.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int PreviousFYOrPeriodUniqueId
		{
			get
			{
				return this.FPreviousFYOrPeriodUniqueId;
			}
		}
		/// <summary>
		/// Getting creates the collection on demand; setting frees the previous collection and
		/// takes ownership of the new one.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public AccountsListFrameUnit.TALFColumns Columns
		{
			get
			{
				return this.GetALFColumns();
			}
			set
			{
				this.SetALFColumns(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Loading
		{
			get
			{
				return this.FLoading;
			}
			set
			{
				this.FLoading = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public ushort KeyDwn
		{
			get
			{
				return this.FKeyDown;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Borland.Delphi.Currency ClosingCheckSum
		{
			get
			{
				return this.FClosingCheckSum;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Borland.Delphi.Currency OpeningCheckSum
		{
			get
			{
				return this.FOpeningCheckSum;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ShowInternalAccounts
		{
			get
			{
				return this.FShowInternalAccounts;
			}
			set
			{
				this.SetShowInternalAccounts(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ShowCheckSums
		{
			get
			{
				return this.FShowCheckSums;
			}
			set
			{
				this.SetShowCheckSums(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool HideZeroAccounts
		{
			get
			{
				return this.FHideZeroAccounts;
			}
			set
			{
				this.SetHideZeroAccounts(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string RegistrySection
		{
			get
			{
				return this.FRegistrySection;
			}
			set
			{
				this.SetRegistrySection(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool MultiSelect
		{
			get
			{
				return this.GetMultiSelect();
			}
			set
			{
				this.SetMultiSelect(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ShowBalanceAccounts
		{
			get
			{
				return this.FShowBalanceAccounts;
			}
			set
			{
				this.SetShowBalanceAccounts(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool ShowIncomeAccounts
		{
			get
			{
				return this.FShowIncomeAccounts;
			}
			set
			{
				this.SetShowIncomeAccounts(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStringList SelectedAccountIds
		{
			get
			{
				return this.GetSelectedAccountIds();
			}
			set
			{
				this.SetSelectedAccountIds(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool AccountListFocused
		{
			get
			{
				return this.GetAccountListFocused();
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public AccountsListFrameUnit.TAdjustAccountValuesEvent get_OnAdjustAccountValues()
		{
			return this.FOnAdjustAccountValues;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAdjustAccountValues(AccountsListFrameUnit.TAdjustAccountValuesEvent Value)
		{
			this.FOnAdjustAccountValues = Value;
		}
		/// <summary>
		/// Only one handler is held: add replaces any earlier handler, and remove clears it only
		/// when the same delegate is passed.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public event AccountsListFrameUnit.TAdjustAccountValuesEvent OnAdjustAccountValues
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnAdjustAccountValues(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.FOnAdjustAccountValues == value)
				{
					this.set_OnAdjustAccountValues(null);
				}
			}
		}
		/// <summary>
		/// Wrapper stored both in FAccounts and in a list item's Data, so updating Account through
		/// either one updates both.
		/// </summary>
		public class TListObj : System.IDisposable
		{
			public AccountsManagerInterfaceUnit.IAccount Account;
			protected internal bool Disposed_;
			public TListObj(AccountsManagerInterfaceUnit.IAccount aAccount)
			{
				this.Account = aAccount;
			}
			public virtual void Dispose()
			{
				{
					if (!Disposed_)
					{
						this.Account = null;
						Disposed_ = true;
					}
				}
			}
		}
		/// <summary>
		/// Per-account ledger totals that GetColumnString and GetClosingBeforeWk read; entries are
		/// found by Id through the sorted list.
		/// </summary>
		public class TLedgerEntryInfo
		{
			public int Id;
			public Borland.Delphi.Currency NotWKLedgerCred;
			public Borland.Delphi.Currency NotWKLedgerDeb;
			public Borland.Delphi.Currency WKLedgerCred;
			public Borland.Delphi.Currency WKLedgerDeb;
			public TLedgerEntryInfo(int aId)
			{
				this.Id = aId;
			}
			/// <summary>
			/// Returns the difference of the Ids: negative, zero or positive, as the sorted list
			/// expects.
			/// </summary>
			public int Equal(AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo Compare)
			{
				return this.Id - Compare.Id;
			}
			public void Free()
			{
				Borland.Delphi.TObjectHelper.Free(this);
			}
		}
		/// <summary>
		/// Returns true if either the left edge or the width had to change.
		/// </summary>
		private bool SetPanelPos(Borland.Vcl.TPanel aPanel, int aLeft, int aWidth)
		{
			bool Result = false;
			if (aLeft != aPanel.Left)
			{
				aPanel.Left = aLeft;
				Result = true;
			}
			if (aPanel.Width != aWidth)
			{
				aPanel.Width = aWidth;
				Result = true;
			}
			return Result;
		}
		/// <summary>
		/// Computes the same value as the closing-before-WK column for use in the totals: the
		/// opening for balance accounts (zero for others), plus unknown ledger entries, plus both
		/// non-WK info amounts when an info entry exists.
		/// </summary>
		private Borland.Delphi.Currency GetClosingBeforeWk(AccountsManagerInterfaceUnit.IAccount aAccount, AccountsManagerInterfaceUnit.IBalance aBalance)
		{
			Borland.Delphi.Currency Result;
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo LEInfo;
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo aLEInfo = new AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo(aAccount.GetUniqueId());
			int dummy = 0;
			try {
				if (this.FLedgerEntryInfos.Search(aLEInfo, ref dummy))
				{
					LEInfo = (AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo)this.FLedgerEntryInfos.get_Items(dummy);
				}
				else
				{
					LEInfo = null;
				}
			} finally {
				aLEInfo.Free();
			}
			Borland.Delphi.Currency UnkAndNotWkSum;
			if (aAccount.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.at_Balance)
			{
				UnkAndNotWkSum = this.GetOpeningOrLastYearsClosing(aAccount);
			}
			else
			{
				UnkAndNotWkSum = (Borland.Delphi.Currency)0;
			}
			if (aBalance != null)
			{
				UnkAndNotWkSum += aBalance.GetUnknownLedgerEntries();
			}
			if (LEInfo != null)
			{
				UnkAndNotWkSum = UnkAndNotWkSum + LEInfo.NotWKLedgerDeb + LEInfo.NotWKLedgerCred;
			}
			Result = UnkAndNotWkSum;
			return Result;
		}
		private void ToggleSortDirection()
		{
			if (this.FSortDirection == AccountsManagerInterfaceUnit.TSortDirection.aso_Ascending)
			{
				this.FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.aso_Descending;
			}
			else
			{
				this.FSortDirection = AccountsManagerInterfaceUnit.TSortDirection.aso_Ascending;
			}
		}
		/// <summary>
		/// True when the ledger info list has an entry for the account, whatever its amounts are.
		/// </summary>
		private bool HasLedgerEntryInfo(AccountsManagerInterfaceUnit.IAccount aAccount)
		{
			bool Result;
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo LEInfo;
			AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo aLEInfo = new AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo(aAccount.GetUniqueId());
			int dummy = 0;
			try {
				if (this.FLedgerEntryInfos.Search(aLEInfo, ref dummy))
				{
					LEInfo = (AccountsListFrameUnit.TAccountsListFrame.TLedgerEntryInfo)this.FLedgerEntryInfos.get_Items(dummy);
				}
				else
				{
					LEInfo = null;
				}
			} finally {
				aLEInfo.Free();
			}
			Result = LEInfo != null;
			return Result;
		}
		/// <summary>
		/// An account counts as zero only when its opening (or the previous closing), closing,
		/// ledger debit, ledger credit and unknown entries are all zero and it has no ledger info
		/// entry; any info entry keeps it visible.
		/// </summary>
		private bool IsZeroAccount(AccountsManagerInterfaceUnit.IAccount aAccount, AccountsManagerInterfaceUnit.IBalance aBalance)
		{
			bool Result = false;
			Borland.Delphi.Currency UnknownAndNotWK;
			UnknownAndNotWK = this.GetOpeningOrLastYearsClosing(aAccount);
			if (UnknownAndNotWK == (Borland.Delphi.Currency)0 && aBalance.GetClosing() == (Borland.Delphi.Currency)0 && aBalance.GetLedgerEntriesDebit() == (Borland.Delphi.Currency)0 && aBalance.GetLedgerEntriesCredit() == (Borland.Delphi.Currency)0 && aBalance.GetUnknownLedgerEntries() == (Borland.Delphi.Currency)0)
			{
				Result = !this.HasLedgerEntryInfo(aAccount);
			}
			return Result;
		}
		/// <summary>
		/// Paper width in millimetres minus the report's left and right margins on the current
		/// page, truncated to an integer.
		/// </summary>
		private int GetPrintablePageWidth(TAccountsListFrameReport ReportObj)
		{
			return (int)Math.Truncate((double)(ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().PrinterDevice.PrinterPaperSizeMM.X - (ReportObj.LeftMargin("", ReportObj.CurrentPage) + ReportObj.RightMargin("", ReportObj.CurrentPage))));
		}
		/// <summary>
		/// Scrolls by the vertical pixel distance between the current top row and Item so that Item
		/// becomes the top row; for example, a top row at y 0 and an item at y 340 give a scroll of
		/// 340.
		/// </summary>
		private void ListViewEnsureVisible(Borland.Vcl.TListView List, Borland.Vcl.TListItem Item)
		{
			if (!(object.Equals(List.TopItem, Item)))
			{
				List.Scroll(0, Item.Position.Y - List.TopItem.Position.Y);
			}
		}
		/// <summary>
		/// Two decimals in number format with thousands separators, so 1234.5 becomes 1,234.50
		/// under a locale that uses those separators.
		/// </summary>
		private string DecimalToStr(Borland.Delphi.Currency Value)
		{
			return Borland.Vcl.Units.SysUtils.CurrToStrF(Value, Borland.Vcl.TFloatFormat.ffNumber, 2);
		}
	}
}
