/*
 * Wraps an accounts list frame in a panel so it can be placed on a form as one component. Most
 * settings, such as the accounts manager, period and financial-year ids, columns, filters,
 * registry section and popup menu, are forwarded straight to the frame created in the constructor.
 * Double-click, key-up and item-select events from the frame's list view come back here and start
 * the modify, add or delete flows. Each of those flows first checks ReadOnly, then prefers a
 * caller-supplied handler, and otherwise falls back to the account-and-balance dialog or a
 * confirmation message. Most flows then raise OnChanged; modify does so only when an account was
 * selected. The frame's loading state is cleared either in the constructor or in Loaded, and
 * Loaded then reads the registry and rebuilds the columns.
 */
using Borland.Delphi;
using Borland.Vcl;
using AccountsManagerUITypes;
using CYVEVIAMessagesUnit;
using SelColsToShowFormUnit;
using AccountsManagerInterfaceUnit;
using AccountAndBalanceFormUnit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using AccountsListFrameUnit;
using AccountsManagerUIInterfaceUnit;
using AccountsManagerUIStrings.Units;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit;

namespace AccountsManagerUIComponents
{
	[TUnitNameAttribute("AccountsManagerUIComponents")]
	public partial class TAccountsListComponent : TCustomPanel
	{
		/// <summary>
		/// Embedded frame that holds the list view and nearly all state. It is created in the
		/// constructor, and the forwarding accessors below read it without a null check.
		/// </summary>
		internal TAccountsListFrame FAccountsListFrame;
		/// <summary>
		/// Single-handler slots behind the events further down. ModifySelectedAccount consults the
		/// Ex variant before the plain one, and an Ex handler's return value decides whether
		/// editing moves on to the next account.
		/// </summary>
		internal TOnModifySelectedAccount FOnModifySelectedAccount;
		internal TOnModifySelectedAccountEx FOnModifySelectedAccountEx;
		internal TOnAddAccount FOnAddAccount;
		internal TOnDeleteSelectedAccount FOnDeleteSelectedAccount;
		internal TOnActiveAccountChanged FOnActiveAccountChanged;
		/// <summary>
		/// Passed as the last argument to the account dialog. The constructor sets it to true.
		/// </summary>
		internal bool FUseInternalAccounts;
		/// <summary>
		/// When true, ModifySelectedAccount, AddAccount and DeleteSelectedAccount return without
		/// doing anything.
		/// </summary>
		internal bool FReadOnly;
		/// <summary>
		/// Raised by Changed after the edit flows, with this component as sender.
		/// </summary>
		internal TNotifyEvent FOnChanged;

		internal void SetAccountsManager([In] IAccountsManager Value)
		{
			FAccountsListFrame.AccountsManager = Value;
		}

		internal int GetPeriodUniqueId()
		{
			return FAccountsListFrame.PeriodUniqueId;
		}

		internal void SetPeriodUniqueId([In] int Value)
		{
			FAccountsListFrame.PeriodUniqueId = Value;
		}

		internal int GetFinancialYearUniqueId()
		{
			return FAccountsListFrame.FinancialYearUniqueId;
		}

		internal void SetFinancialYearUniqueId([In] int Value)
		{
			FAccountsListFrame.FinancialYearUniqueId = Value;
		}

		internal IAccountsManager GetAccountsManager()
		{
			return FAccountsListFrame.AccountsManager;
		}

		internal TALFColumns GetColumns()
		{
			return FAccountsListFrame.Columns;
		}

		internal void SetColumns([In] TALFColumns Value)
		{
			FAccountsListFrame.Columns = Value;
		}

		/// <summary>
		/// Double-clicking goes straight to the modify flow, which still applies its ReadOnly and
		/// selection-count checks.
		/// </summary>
		internal void ListViewDblClick(object Sender)
		{
			ModifySelectedAccount();
		}

		internal void ListViewKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Acts only when keys are allowed and the released key equals the key the frame
			// recorded as pressed, so a key-up with no matching recorded key-down is ignored.
			if (AllowKeys && GetKeyDown() == Key)
			{
				// Code 13, and code 113 with an empty shift state, open the modify flow. Code 46
				// starts deletion and code 45 adds an account; any other code does nothing.
				if (Key == 13)
					ModifySelectedAccount();
				else if (Key == 113 && Shift == 0)
					ModifySelectedAccount();
				else if (Key == 46)
					DeleteSelectedAccount();
				else if (Key == 45)
					AddAccount();
			}
		}

		internal bool GetAllowKeys()
		{
			return FAccountsListFrame.AllowKeys;
		}

		internal void SetAllowKeys([In] bool Value)
		{
			FAccountsListFrame.AllowKeys = Value;
		}

		/// <summary>
		/// Last key the frame recorded as pressed, which ListViewKeyUp pairs with the key-up.
		/// </summary>
		internal ushort GetKeyDown()
		{
			return FAccountsListFrame.KeyDwn;
		}

		/// <summary>
		/// The period id takes part only when neither it nor the financial-year id is -1.
		/// </summary>
		internal bool UsePeriodId()
		{
			return FinancialYearUniqueId != -1 && PeriodUniqueId != -1;
		}

		/// <summary>
		/// Example: year 5 with period 12 gives 12, and year 5 with period -1 gives 5. Year -1 with
		/// period 3 gives -1, because the period is ignored whenever the year is -1.
		/// </summary>
		internal int GetUniqueId()
		{
			int result;
			if (UsePeriodId())
				result = PeriodUniqueId;
			else
				result = FinancialYearUniqueId;
			return result;
		}

		internal int GetPreviousUniqueId()
		{
			return FAccountsListFrame.PreviousFYOrPeriodUniqueId;
		}

		internal IChartOfAccounts GetChartOfAccounts()
		{
			return FAccountsListFrame.ChartOfAccounts;
		}

		internal void SetChartOfAccounts([In] IChartOfAccounts Value)
		{
			FAccountsListFrame.ChartOfAccounts = Value;
		}

		internal IAccount GetSelectedAccount()
		{
			return FAccountsListFrame.GetSelectedAccount();
		}

		/// <summary>
		/// The copy is what the modify and delete flows hand to handlers, the dialog and the delete
		/// call.
		/// </summary>
		internal IAccount GetSelectedAccountCopy()
		{
			return FAccountsListFrame.GetSelectedAccountCopy();
		}

		internal Currency GetClosingCheckSum()
		{
			return FAccountsListFrame.ClosingCheckSum;
		}

		internal Currency GetOpeningCheckSum()
		{
			return FAccountsListFrame.OpeningCheckSum;
		}

		internal bool GetShowInternalAccounts()
		{
			return FAccountsListFrame.ShowInternalAccounts;
		}

		internal void SetShowInternalAccounts([In] bool Value)
		{
			FAccountsListFrame.ShowInternalAccounts = Value;
		}

		internal bool GetShowCheckSums()
		{
			return FAccountsListFrame.ShowCheckSums;
		}

		internal void SetShowCheckSums([In] bool Value)
		{
			FAccountsListFrame.ShowCheckSums = Value;
		}

		internal bool GetHideZeroAccounts()
		{
			return FAccountsListFrame.HideZeroAccounts;
		}

		internal void SetHideZeroAccounts([In] bool Value)
		{
			FAccountsListFrame.HideZeroAccounts = Value;
		}

		internal string GetRegistrySection()
		{
			return FAccountsListFrame.RegistrySection;
		}

		internal void SetRegistrySection([In] string Value)
		{
			FAccountsListFrame.RegistrySection = Value;
		}

		internal bool GetMultiSelect()
		{
			return FAccountsListFrame.MultiSelect;
		}

		internal void SetMultiSelect([In] bool Value)
		{
			FAccountsListFrame.MultiSelect = Value;
		}

		internal bool GetShowBalanceAccounts()
		{
			return FAccountsListFrame.ShowBalanceAccounts;
		}

		internal bool GetShowIncomeAccounts()
		{
			return FAccountsListFrame.ShowIncomeAccounts;
		}

		internal void SetShowBalanceAccounts([In] bool Value)
		{
			FAccountsListFrame.ShowBalanceAccounts = Value;
		}

		internal void SetShowIncomeAccounts([In] bool Value)
		{
			FAccountsListFrame.ShowIncomeAccounts = Value;
		}

		internal TStringList GetSelectedAccountIds()
		{
			return FAccountsListFrame.SelectedAccountIds;
		}

		internal void SetSelectedAccountIds([In] TStringList Value)
		{
			FAccountsListFrame.SelectedAccountIds = Value;
		}

		/// <summary>
		/// Handlers receive the account the frame currently reports as selected, read at the moment
		/// the event fires.
		/// </summary>
		internal virtual void DoActiveAccountChanged()
		{
			if (FOnActiveAccountChanged != null)
				FOnActiveAccountChanged(SelectedAccount);
		}

		/// <summary>
		/// Fires on every item selection change, deselection included, because the Selected flag is
		/// not examined.
		/// </summary>
		internal void AccountsListFrameSelectItem(object ASender, TListItem ListItem, bool Selected)
		{
			DoActiveAccountChanged();
		}

		/// <summary>
		/// Runs a fresh ledger-entry query filtered to this account on each call. Deletion is
		/// approved only when that query returns zero entries; otherwise an error message is shown
		/// and false is returned.
		/// </summary>
		internal bool OkToDeleteAccount(int AccountUniqueId)
		{
			bool result;
			IAccountsManager AccountManager = FAccountsListFrame.AccountsManager;
			ILedgerEntryQuery LedgerEntryQuery = AccountManager.NewLedgerEntryQuery();
			LedgerEntryQuery.SetAccountUniqueId(AccountUniqueId);
			ILedgerEntryList ledgerEntryList = AccountManager.GetLedgerEntryList(LedgerEntryQuery);
			result = ledgerEntryList.GetCount() == 0;
			if (!result)
			{
				TMEPMessages.ErrMsg((TErrMsgKind)2, 2542, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountConnectedToLedgerEntriesStr"), "", "");
			}
			return result;
		}

		internal bool GetAccountListFocused()
		{
			return AccountsListFrame.AccountListFocused;
		}

		/// <summary>
		/// Single notification point used by the add, modify and delete flows.
		/// </summary>
		internal void Changed()
		{
			if ((object)FOnChanged != null)
				FOnChanged(this);
		}

		internal TPopupMenu GetPopupMenu()
		{
			return FAccountsListFrame.AccountsListListView.PopupMenu;
		}

		internal void SetPopupMenu([In] TPopupMenu Value)
		{
			FAccountsListFrame.AccountsListListView.PopupMenu = Value;
		}

		internal TAdjustAccountValuesEvent GetOnAdjustAccountValues()
		{
			return FAccountsListFrame.get_OnAdjustAccountValues();
		}

		internal void SetOnAdjustAccountValues([In] TAdjustAccountValuesEvent Value)
		{
			FAccountsListFrame.set_OnAdjustAccountValues(Value);
		}

		/// <summary>
		/// Runs after the stored properties are read. The frame finishes initialisation and leaves
		/// loading mode, then restores its settings from the registry section. The column layout is
		/// rebuilt last, after those registry values are in place.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			FAccountsListFrame.InitAfterLoaded();
			FAccountsListFrame.Loading = false;
			FAccountsListFrame.ReadFromRegistry();
			FAccountsListFrame.Columns.UpdateCols();
		}

		protected internal override void WndProc(ref TMessage WPMessage)
		{
			base.WndProc(ref WPMessage);
			// After normal handling, message code 7 passes focus on to the embedded frame, but
			// only when the frame can accept focus.
			if (WPMessage.Msg == 7 && AccountsListFrame.CanFocus())
				AccountsListFrame.SetFocus();
		}

		/// <summary>
		/// Reports whether the account carries any amount in any financial year. It runs one
		/// unfiltered year query, then a separate balance query for each year.
		/// </summary>
		private static bool AccountHasValues([In] TAccountsListComponent Self, IAccount Account)
		{
			IFinancialYearList FinancialYearList = Self.AccountsManager.GetFinancialYearList(Self.AccountsManager.NewFinancialYearQuery());
			int LastIndex = FinancialYearList.GetCount() - 1;
			// An empty year list yields false, so such an account counts as empty.
			for (int Index = 0; Index <= LastIndex; Index++)
			{
				IBalanceQuery BalanceQuery = Self.AccountsManager.NewBalanceQuery();
				BalanceQuery.SetFinancialYearUniqueId(FinancialYearList.GetFinancialYear(Index).GetUniqueId());
				IBalanceList BalanceList = Self.AccountsManager.GetBalanceList(BalanceQuery);
				IBalance Balance = BalanceList.GetFinancialYearBalance(Account.GetUniqueId(), FinancialYearList.GetFinancialYear(Index).GetUniqueId());
				// Years with no balance for the account are skipped. A nonzero unknown-entries,
				// closing or ledger-entries amount ends the search with true.
				if (Balance != null)
				{
					if (Balance.GetUnknownLedgerEntries() != (Currency)0)
						return true;
					if (Balance.GetClosing() != (Currency)0)
						return true;
					if (Balance.GetLedgerEntries() != (Currency)0)
						return true;
				}
			}
			return false;
		}

		public TAccountsListComponent(System.ComponentModel.Component aOwner)
			: base(aOwner)
		{
			// Starts true, so the account dialog gets true unless a caller changes
			// UseInternalAccounts.
			FUseInternalAccounts = true;
			ControlStyle = ControlStyle | TControlStyle.csAcceptsControls;
			FAccountsListFrame = new TAccountsListFrame(this);
			// List view events are routed to this component, which turns them into the modify, add
			// and delete flows.
			FAccountsListFrame.AccountsListListView.OnDblClick = new TNotifyEvent(ListViewDblClick);
			FAccountsListFrame.AccountsListListView.OnKeyUp = new TKeyEvent(ListViewKeyUp);
			AccountsManagerUIComponents.Units.AccountsManagerUIComponents.InitFrame(this, FAccountsListFrame);
			// If the owner's component state lacks the bit with value 2, loading mode ends here;
			// otherwise it stays on until Loaded clears it.
			if (((int)TComponentHelper.get_ComponentState(aOwner) & 2) == 0)
				FAccountsListFrame.Loading = false;
			FAccountsListFrame.AccountsListListView.OnSelectItem = new TLVSelectItemEvent(AccountsListFrameSelectItem);
			BevelOuter = TBevelCut.bvNone;
		}

		public void ModifySelectedAccount()
		{
			// Runs only when editable and when at most one list item is selected.
			if (!FReadOnly && AccountsListFrame.AccountsListListView.SelCount < 2)
			{
				bool Result;
				IAccount CurrAccount = SelectedAccountCopy;
				Result = true;
				if (CurrAccount != null)
				{
					TAccountAndBalanceForm.OnlyClosingBalance = false;
					// Example: an Ex handler returning true, true, false edits three accounts in
					// turn, with the frame supplying each next one. The loop also ends when
					// GetNextAccount returns null. The plain handler always stops after one
					// account, and the dialog continues for as long as it returns true.
					while (Result && CurrAccount != null)
					{
						if (FOnModifySelectedAccountEx != null)
							Result = FOnModifySelectedAccountEx(CurrAccount);
						else if (FOnModifySelectedAccount != null)
						{
							FOnModifySelectedAccount(CurrAccount);
							Result = false;
						}
						else
							Result = TAccountAndBalanceForm.ShowDialog(CurrAccount, AccountsManager, TAccountCommand.acModify, UsePeriodId(), UniqueId, PreviousUniqueId, ChartOfAccounts, FUseInternalAccounts);
						if (Result)
							CurrAccount = FAccountsListFrame.GetNextAccount();
					}
					// Raised once after the loop, however many accounts were edited.
					Changed();
				}
			}
		}

		public void AddAccount()
		{
			if (!FReadOnly)
			{
				// The handler fully replaces the dialog; in add mode the dialog receives null as
				// its account.
				if (FOnAddAccount != null)
					FOnAddAccount();
				else
					TAccountAndBalanceForm.ShowDialog(null, AccountsManager, TAccountCommand.acAdd, UsePeriodId(), UniqueId, PreviousUniqueId, ChartOfAccounts, FUseInternalAccounts);
				// Raised whether or not an account was actually added.
				Changed();
			}
		}

		public void DeleteSelectedAccount()
		{
			if (!FReadOnly && AccountsListFrame.AccountsListListView.SelCount < 2)
			{
				IAccount Account = SelectedAccountCopy;
				// Ledger entries are checked before any handler or prompt, so an account that has
				// entries never reaches either.
				if (Account != null && OkToDeleteAccount(Account.GetUniqueId()))
				{
					// A caller handler replaces both the confirmation and the deletion. Otherwise
					// the account is deleted only when AskMsg returns 0, and the prompt names the
					// account by its id and name.
					if (FOnDeleteSelectedAccount != null)
						FOnDeleteSelectedAccount(Account);
					else if (TMEPMessages.AskMsg(2541, SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:DeleteAccountStr"), new object[1] { string.Concat(Account.AccountId, " ", Account.GetAccountName()) }), 0) == 0)
						FAccountsListFrame.AccountsManager.DeleteAccount(Account);
				}
				// Raised even when deletion was refused or cancelled.
				Changed();
			}
		}

		public void DeleteEmptyAccounts()
		{
			IAccountQuery AccountQuery = AccountsManager.NewAccountQuery();
			IAccountList AccountList = AccountsManager.GetAccountList(AccountQuery);
			// One confirmation covers the whole run. Any answer other than 0 leaves every account
			// untouched, although the unfiltered account list has already been fetched.
			if (TMEPMessages.AskMsg(2557, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:DeleteEmptyAccountsStr"), 0, "", "", TAskMsgDefaultBtn.Ok) != 0)
				return;
			// The count is taken once before deletions begin. Each account with no amounts in any
			// financial year is deleted.
			int Count = AccountList.GetCount();
			for (int Index = 0; Index < Count; Index++)
			{
				try
				{
					IAccount Account = AccountList.GetAccount(Index);
					if (!AccountHasValues(this, Account))
						AccountsManager.DeleteAccount(Account);
				}
				catch (Exception)
				{
					// The first exception stops the loop, leaves the remaining accounts unchecked,
					// and is not rethrown.
					break;
				}
			}
		}

		public void RefreshAccountList()
		{
			FAccountsListFrame.RefreshAccountList();
		}

		/// <summary>
		/// Printing is delegated with a fixed final argument of 1. Preview makes the same call with
		/// preview forced on.
		/// </summary>
		public void Print(IDataProvider DataProvider, [In] string Caption, [DefaultParameterValue(false)] bool aPreview)
		{
			FAccountsListFrame.Print(DataProvider, Caption, aPreview, 1);
		}

		public void Preview(IDataProvider DataProvider, [In] string Caption)
		{
			Print(DataProvider, Caption, true);
		}

		public bool ShowColumnCollection()
		{
			// Columns are rebuilt only when the dialog returns true, and that same result is
			// returned.
			bool result = TSelColsToShowForm.ShowDlg(Columns);
			if (result)
				Columns.UpdateCols();
			return result;
		}

		public void SetSelectedAccountsWithInterval([In] string Interval)
		{
			// Parsing and applying the interval text is left entirely to the frame.
			FAccountsListFrame.SetSelectedAccountsWithInterval(Interval);
		}

		[Browsable(false)]
		public IAccountsManager AccountsManager
		{
			get
			{
				return GetAccountsManager();
			}
			[param: In]
			set
			{
				SetAccountsManager(value);
			}
		}

		[Browsable(false)]
		public IChartOfAccounts ChartOfAccounts
		{
			get
			{
				return GetChartOfAccounts();
			}
			[param: In]
			set
			{
				SetChartOfAccounts(value);
			}
		}

		[Browsable(false)]
		public int FinancialYearUniqueId
		{
			get
			{
				return GetFinancialYearUniqueId();
			}
			[param: In]
			set
			{
				SetFinancialYearUniqueId(value);
			}
		}

		[Browsable(false)]
		public int PeriodUniqueId
		{
			get
			{
				return GetPeriodUniqueId();
			}
			[param: In]
			set
			{
				SetPeriodUniqueId(value);
			}
		}

		/// <summary>
		/// Read-only. Yields the period id or the financial-year id, as GetUniqueId decides.
		/// </summary>
		[Browsable(false)]
		public int UniqueId
		{
			get
			{
				return GetUniqueId();
			}
		}

		/// <summary>
		/// The frame supplies this id, and the add and modify dialogs receive it alongside
		/// UniqueId.
		/// </summary>
		[Browsable(false)]
		public int PreviousUniqueId
		{
			get
			{
				return GetPreviousUniqueId();
			}
		}

		[Browsable(false)]
		public IAccount SelectedAccount
		{
			get
			{
				return GetSelectedAccount();
			}
		}

		[Browsable(false)]
		public IAccount SelectedAccountCopy
		{
			get
			{
				return GetSelectedAccountCopy();
			}
		}

		[Browsable(false)]
		public bool ShowInternalAccounts
		{
			get
			{
				return GetShowInternalAccounts();
			}
			[param: In]
			set
			{
				SetShowInternalAccounts(value);
			}
		}

		[Browsable(false)]
		public Currency OpeningCheckSum
		{
			get
			{
				return GetOpeningCheckSum();
			}
		}

		[Browsable(false)]
		public Currency ClosingCheckSum
		{
			get
			{
				return GetClosingCheckSum();
			}
		}

		[Browsable(false)]
		public bool HideZeroAccounts
		{
			get
			{
				return GetHideZeroAccounts();
			}
			[param: In]
			set
			{
				SetHideZeroAccounts(value);
			}
		}

		/// <summary>
		/// Stored on this component rather than on the frame, and read only when the account dialog
		/// is shown.
		/// </summary>
		[Browsable(false)]
		public bool UseInternalAccounts
		{
			get
			{
				return FUseInternalAccounts;
			}
			set
			{
				FUseInternalAccounts = value;
			}
		}

		/// <summary>
		/// Direct access to the embedded frame, for callers that need members this component does
		/// not forward.
		/// </summary>
		[Browsable(false)]
		public TAccountsListFrame AccountsListFrame
		{
			get
			{
				return FAccountsListFrame;
			}
		}

		[Browsable(false)]
		public bool AccountListFocused
		{
			get
			{
				return GetAccountListFocused();
			}
		}

		[Browsable(false)]
		public bool ShowBalanceAccounts
		{
			get
			{
				return GetShowBalanceAccounts();
			}
			[param: In]
			set
			{
				SetShowBalanceAccounts(value);
			}
		}

		[Browsable(false)]
		public bool ShowIncomeAccounts
		{
			get
			{
				return GetShowIncomeAccounts();
			}
			[param: In]
			set
			{
				SetShowIncomeAccounts(value);
			}
		}

		[Browsable(false)]
		public TStringList SelectedAccountIds
		{
			get
			{
				return GetSelectedAccountIds();
			}
			[param: In]
			set
			{
				SetSelectedAccountIds(value);
			}
		}

		/// <summary>
		/// Re-exposes the inherited Align to the designer with a default value of 0.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;
			}
		}

		/// <summary>
		/// Anchors are re-exposed through accessor-style methods, all forwarding to the base panel.
		/// </summary>
		[SpecialName]
		public new TAnchors get_Anchors()
		{
			return base.Anchors;
		}

		[SpecialName]
		public new void set_Anchors(TAnchors Value)
		{
			base.Anchors = Value;
		}

		public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		/// <summary>
		/// The column collection belongs to the frame; ShowColumnCollection edits it through a
		/// dialog.
		/// </summary>
		[Browsable(true)]
		public TALFColumns Columns
		{
			get
			{
				return GetColumns();
			}
			[param: In]
			set
			{
				SetColumns(value);
			}
		}

		[Browsable(true)]
		public bool AllowKeys
		{
			get
			{
				return GetAllowKeys();
			}
			[param: In]
			set
			{
				SetAllowKeys(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnDeleteSelectedAccount get_OnDeleteSelectedAccount()
		{
			return FOnDeleteSelectedAccount;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDeleteSelectedAccount(TOnDeleteSelectedAccount Value)
		{
			FOnDeleteSelectedAccount = Value;
		}

		/// <summary>
		/// Adding replaces the stored handler instead of combining with it, so only one handler is
		/// held. Removing goes through Delegate.Remove, which clears the slot only when the removed
		/// delegate matches the stored one.
		/// </summary>
		public event TOnDeleteSelectedAccount OnDeleteSelectedAccount
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDeleteSelectedAccount(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnDeleteSelectedAccount((TOnDeleteSelectedAccount)Delegate.Remove(get_OnDeleteSelectedAccount(), value));
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnAddAccount get_OnAddAccount()
		{
			return FOnAddAccount;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAddAccount(TOnAddAccount Value)
		{
			FOnAddAccount = Value;
		}

		/// <summary>
		/// Uses the same single-slot add and remove behaviour as OnDeleteSelectedAccount.
		/// </summary>
		public event TOnAddAccount OnAddAccount
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAddAccount(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnAddAccount((TOnAddAccount)Delegate.Remove(get_OnAddAccount(), value));
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnModifySelectedAccount get_OnModifySelectedAccount()
		{
			return FOnModifySelectedAccount;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModifySelectedAccount(TOnModifySelectedAccount Value)
		{
			FOnModifySelectedAccount = Value;
		}

		/// <summary>
		/// Uses the same single-slot pattern, and is consulted only when no Ex handler is set.
		/// </summary>
		public event TOnModifySelectedAccount OnModifySelectedAccount
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnModifySelectedAccount(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnModifySelectedAccount((TOnModifySelectedAccount)Delegate.Remove(get_OnModifySelectedAccount(), value));
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnModifySelectedAccountEx get_OnModifySelectedAccountEx()
		{
			return FOnModifySelectedAccountEx;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModifySelectedAccountEx(TOnModifySelectedAccountEx Value)
		{
			FOnModifySelectedAccountEx = Value;
		}

		/// <summary>
		/// Uses the same single-slot pattern. This handler takes priority in ModifySelectedAccount,
		/// and its return value continues or ends the edit loop.
		/// </summary>
		public event TOnModifySelectedAccountEx OnModifySelectedAccountEx
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnModifySelectedAccountEx(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnModifySelectedAccountEx((TOnModifySelectedAccountEx)Delegate.Remove(get_OnModifySelectedAccountEx(), value));
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnActiveAccountChanged get_OnActiveAccountChanged()
		{
			return FOnActiveAccountChanged;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnActiveAccountChanged(TOnActiveAccountChanged Value)
		{
			FOnActiveAccountChanged = Value;
		}

		/// <summary>
		/// Uses the same single-slot pattern and is raised from DoActiveAccountChanged.
		/// </summary>
		public event TOnActiveAccountChanged OnActiveAccountChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnActiveAccountChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnActiveAccountChanged((TOnActiveAccountChanged)Delegate.Remove(get_OnActiveAccountChanged(), value));
			}
		}

		[Browsable(true)]
		public bool ShowCheckSums
		{
			get
			{
				return GetShowCheckSums();
			}
			[param: In]
			set
			{
				SetShowCheckSums(value);
			}
		}

		/// <summary>
		/// Read by the frame's ReadFromRegistry call, which runs in Loaded.
		/// </summary>
		[Browsable(true)]
		public string RegistrySection
		{
			get
			{
				return GetRegistrySection();
			}
			[param: In]
			set
			{
				SetRegistrySection(value);
			}
		}

		[Browsable(true)]
		public bool MultiSelect
		{
			get
			{
				return GetMultiSelect();
			}
			[param: In]
			set
			{
				SetMultiSelect(value);
			}
		}

		/// <summary>
		/// The menu is attached to the inner list view, not to the panel.
		/// </summary>
		[Browsable(true)]
		public TPopupMenu PopupMenu
		{
			get
			{
				return GetPopupMenu();
			}
			[param: In]
			set
			{
				SetPopupMenu(value);
			}
		}

		/// <summary>
		/// Checked at the start of the modify, add and delete-selected flows.
		/// </summary>
		[Browsable(true)]
		public bool ReadOnly
		{
			get
			{
				return FReadOnly;
			}
			set
			{
				FReadOnly = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChanged()
		{
			return FOnChanged;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChanged(TNotifyEvent Value)
		{
			FOnChanged = Value;
		}

		/// <summary>
		/// Uses the same single-slot pattern and is raised only through Changed.
		/// </summary>
		public event TNotifyEvent OnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnChanged((TNotifyEvent)Delegate.Remove(get_OnChanged(), value));
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAdjustAccountValuesEvent get_OnAdjustAccountValues()
		{
			return GetOnAdjustAccountValues();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAdjustAccountValues([In] TAdjustAccountValuesEvent Value)
		{
			SetOnAdjustAccountValues(Value);
		}

		/// <summary>
		/// Uses the same pattern, but the slot lives in the frame and is reached through
		/// GetOnAdjustAccountValues and SetOnAdjustAccountValues.
		/// </summary>
		public event TAdjustAccountValuesEvent OnAdjustAccountValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAdjustAccountValues(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnAdjustAccountValues((TAdjustAccountValuesEvent)Delegate.Remove(get_OnAdjustAccountValues(), value));
			}
		}
	}
}
