/*
 * Imports accounts, financial years, dimension objects, journal transactions and balances from an
 * external exchange system into the local accounts database. A subclass supplies the remote data
 * through the abstract GetRemote methods, and the static Init must run first so the shared
 * exchange manager exists. Execute shows a progress dialog whose OnStart calls ImportPrepare: it
 * stops observers, replaces or adds financial years, opens a transaction, drops some constraints,
 * opens a cache and queues one process per batch of work. The dialog then runs each queued
 * process, calling back into the Import...Progress handlers once per item. OnEnd calls
 * ImportEnded, which uses the step flags to undo or finish only the steps that ran.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ProgressDialog;
using ScreenCursorStackUnit;
using PreserveAppJournalEntryInfoUnit;

namespace RenviMex
{
	[Borland.Delphi.TUnitNameAttribute("RenviMex")]
	public abstract partial class TCyveviaImportManager : System.IDisposable
	{
		/// <summary>
		/// Static, so every importer instance shares the one exchange manager that Init creates.
		/// </summary>
		internal static Cyvevia.Utils.Exchange.Interfaces.IExchangeManager FExchangeManager;
		
		/// <summary>
		/// When set, journal entry info for the latest local financial year is backed up before
		/// that year is deleted, and written back after a successful commit.
		/// </summary>
		internal bool FPreserveOwnJournalEntries;
		
		/// <summary>
		/// Computed once in the constructor; later imports do not refresh it.
		/// </summary>
		internal bool FFinancialYearsExists;
		
		internal ProgressDialog.TProgressDialog FProgressDialog;
		
		internal int FFinancialYearsImportRestriction;
		
		internal bool FImportEarliestYearOpeningBalance;
		
		internal bool FImportTransactions;
		
		internal AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
		
		internal FinancialYearsManagerUnit.TFinancialYearsManager FFinancialYearsManager;
		
		internal AccountsManagerInterfaceUnit.IFinancialYearQuery FFinancialYearQuery;
		
		internal AccountsManagerInterfaceUnit.IFinancialYearList FFinancialYearList;
		
		internal AccountsManagerInterfaceUnit.IPeriodList FPeriodList;
		
		internal AccountsManagerInterfaceUnit.IAccountList FAccountList;
		
		/// <summary>
		/// Unique id of the journal that new journal entries are attached to; set in ImportPrepare
		/// and read later by ImportLedgerEntriesProgress while the queued processes run.
		/// </summary>
		internal int FJournalUniqueId;
		
		internal AccountsManagerInterfaceUnit.IAccountingObjectList FAccountingObjectList;
		
		internal AccountsManagerInterfaceUnit.IAccountingObjectTypeList FAccountingObjectTypeList;
		
		/// <summary>
		/// This flag and the three after it record which preparation steps have run, so ImportEnded
		/// can undo only those; Execute() resets all four before each run.
		/// </summary>
		internal bool FObserversStopped;
		
		internal bool FTransactionStarted;
		
		internal bool FConstraintsAndIndexesDeleted;
		
		internal bool FCacheOpened;
		
		internal int FEarliestYear;
		
		internal int FLatestYear;
		
		/// <summary>
		/// Backup made by AddFinancialYears; it is non-null only while an import that preserves own
		/// entries is in progress, and ImportEnded frees it.
		/// </summary>
		internal TObjectList FOwnLedgerEntriesBackupList;
		
		protected internal bool Disposed_;
		
		public abstract Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts GetRemoteAccounts();
		
		public abstract Cyvevia.Utils.Exchange.Interfaces.IExchangeBalances GetRemoteBalances(Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear FinancialYear);
		
		public abstract Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYears GetRemoteFinancialYears();
		
		public abstract Cyvevia.Utils.Exchange.Interfaces.IExchangeJournals GetRemoteJournals(Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear FinancialYear);
		
		public abstract Cyvevia.Utils.Exchange.Interfaces.IExchangeObjectsCollection GetRemoteObjects();
		
		/// <summary>
		/// Releases the progress dialog; the Disposed_ flag makes a second call do nothing instead
		/// of freeing the dialog twice.
		/// </summary>
		public virtual void Dispose()
		{
			
			if (!(this.Disposed_))
			{
				this.FProgressDialog.@Free();
				this.Disposed_ = true;
			}
			
		}
		
		/// <remarks>Executes the import by calling Execute().</remarks>
		public virtual bool Execute(int AEarliestYear, int ALatestYear)
		{
			bool Result = default(bool);
			// The years must be stored first, because AddFinancialYears and ImportPrepare only
			// take remote financial years whose Year lies in the range FEarliestYear..FLatestYear,
			// inclusive.
			this.SetYears(AEarliestYear, ALatestYear);
			Result = this.Execute();
			return Result;
		}

		/// <summary>Shows the import dialog. </summary>
		/// <returns> Return true if the dialog was closed with mrOK </returns>
		public virtual bool ShowDlg()
		{
			bool Result = default(bool);
			TForm Form = GetFormClass();
			// The form is freed in the finally block, so it is released even when ShowModal
			// raises.
			try
			{
				Result = (Form.@ShowModal()==Controls.mrOk);
			}
			finally
			{
				Form.@Free();
			}
			
			return Result;
		}

		/// <summary>Returns a TForm to be shown for import. </summary>
		public virtual TForm GetFormClass()
		{
			return new TCyveviaImportForm(this);
		}
		
		[System.ComponentModel.Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
		{
			get { return FAccountsManager; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public Cyvevia.Utils.Exchange.Interfaces.IExchangeManager ExchangeManager
		{
			// Returns the static instance created by Init; this is null if Init has not run.
			get { return GetExchangeManager(); }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int EarliestYear
		{
			get { return FEarliestYear; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public FinancialYearsManagerUnit.TFinancialYearsManager FinancialYearsManager
		{
			get { return FFinancialYearsManager; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int FinancialYearsImportRestriction
		{
			get { return FFinancialYearsImportRestriction; }
			set { FFinancialYearsImportRestriction = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool FinancialYearsExists
		{
			get { return FFinancialYearsExists; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ImportEarliestYearOpeningBalance
		{
			get { return FImportEarliestYearOpeningBalance; }
			set { FImportEarliestYearOpeningBalance = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool ImportTransactions
		{
			get { return FImportTransactions; }
			set { FImportTransactions = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public int LatestYear
		{
			get { return FLatestYear; }
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool PreserveOwnJournalEntries
		{
			get { return FPreserveOwnJournalEntries; }
			set { FPreserveOwnJournalEntries = value; }
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static void Init(MetaTCyveviaImportManager Self, string AppName, string AppVersion, string Language)
		{
			// Replaces any earlier manager for all instances, so Init should run once before any
			// importer is used.
			FExchangeManager = Cyvevia.Utils.Exchange.Net2.FactoryClasses.FactoryImplManager.Impl.ExchangeManagerFactory();
			FExchangeManager.Init(AppName, AppVersion, Language);
		}
		
		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static string StripOrgNo(MetaTCyveviaImportManager Self, [System.Runtime.InteropServices.In] string OrgNo)
		{
			// StripOrgNo keeps only the digit characters in order, reading the string with 1-based
			// indexing. For ASCII input, "556012-3456" becomes "5560123456". A null or empty input
			// yields an empty string.
			int I = 0;
			string Result = "";
			for (I = 1; I <= (OrgNo==null ? 0 : OrgNo.Length); I++)
			{
				// The upper bound ':' is the character right after '9', so the test accepts '0'
				// through '9'.
				if (((char)(byte)OrgNo[I-1] >= '0') && ((char)(byte)OrgNo[I-1] < ':'))
				{
					Result = Result + OrgNo[I-1];
				}
			}
			
			return Result;
		}
		
		static TCyveviaImportManager()
		{
			// Makes sure the unit's class constructor has run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
		}

		public TCyveviaImportManager(AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager, FinancialYearsManagerUnit.TFinancialYearsManager AFinancialYearsManager)
		{
			FAccountsManager = AAccountsManager;
			FFinancialYearsManager = AFinancialYearsManager;
			FFinancialYearQuery = FAccountsManager.@NewFinancialYearQuery();
			// The list is sorted ascending by end date, so its last item is the latest local
			// financial year; AddFinancialYears relies on this when it decides which year to back
			// up.
			FFinancialYearQuery.@SetSortOrder(AccountsManagerInterfaceUnit.TFinancialYearSortOrder.fysoEndDate);
			FFinancialYearQuery.@SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection.sdAscending);
			FFinancialYearList = FAccountsManager.@GetFinancialYearList(FFinancialYearQuery);
			FFinancialYearsExists = (FFinancialYearList.@GetCount()>0);
			FPeriodList = FAccountsManager.@GetPeriodList(FAccountsManager.@NewPeriodQuery());
			// Runs with no owner and no Cancel button. Dispose frees it.
			FProgressDialog = new ProgressDialog.TProgressDialog(null);
			FProgressDialog.Caption = LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogInit");
			FProgressDialog.ShowCancel = false;
			// OnStart and OnEnd connect the dialog to this class: ImportStart queues the work, and
			// ImportEnded commits or rolls back when the dialog finishes.
			FProgressDialog.OnStart += new Borland.Vcl.TNotifyEvent(ImportStart);
			FProgressDialog.OnEnd += new ProgressDialog.TEndEvent(ImportEnded);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static string ClassName(MetaTCyveviaImportManager Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static bool ClassNameIs(MetaTCyveviaImportManager Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static TClass ClassParent(MetaTCyveviaImportManager Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static System.Type ClassInfo(MetaTCyveviaImportManager Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static bool InheritsFrom(MetaTCyveviaImportManager Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static MemberInfo MethodAddress(MetaTCyveviaImportManager Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethodAttribute(Borland.Delphi.TMethodKind.mkStatic)]
		public static string MethodName(MetaTCyveviaImportManager Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		internal Cyvevia.Utils.Exchange.Interfaces.IExchangeManager GetExchangeManager()
		{
			return FExchangeManager;
		}
		
		/// <summary>Replaces the existing financial years that match the financial years fetched from the other system within the selected years, and adds the missing ones.</summary>
		protected internal void AddFinancialYears()
		{
			int I = 0;
			Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear EFinancialYear = default(Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear);
			TDateTime EStartDate = default(TDateTime);
			TDateTime EEndDate = default(TDateTime);
			AccountsManagerInterfaceUnit.IFinancialYear OFinancialYear = default(AccountsManagerInterfaceUnit.IFinancialYear);
			// AddFinancialYears fetches the remote years once. For each remote year in the
			// selected range, it adds the local year or replaces it with the remote dates.
			// Afterwards the cached year and period lists are reloaded, so later lookups see the
			// new years.
			Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYears EFinancialYears = GetRemoteFinancialYears();
			// Clears a backup left from an earlier run, so only the one taken in this pass can be
			// restored.
			if (FOwnLedgerEntriesBackupList!=null)
			{
				object @object = FOwnLedgerEntriesBackupList;
				SysUtils.@FreeAndNil(ref @object);
				FOwnLedgerEntriesBackupList = @object as TObjectList;
			}
			
			for (I = 0; I <= (EFinancialYears.@Count-1); I++)
			{
				EFinancialYear = EFinancialYears[I];
				if ((EFinancialYear.@Year>=FEarliestYear) && (EFinancialYear.@Year<=FLatestYear))
				{
					EStartDate = EFinancialYear.@StartDate;
					EEndDate = EFinancialYear.@EndDate;
					// A remote year with a missing start or end date falls back to the calendar
					// year of its Year number.
					if ((!(EStartDate > 0)) || (!(EEndDate > 0)))
					{
						EStartDate = SysUtils.@EncodeDate((ushort)(EFinancialYear.@Year), 1, 1);
						EEndDate = SysUtils.@EncodeDate((ushort)(EFinancialYear.@Year), 12, 31);
					}
					
					// Local years are matched by the calendar year of their end date, so a remote
					// Year number is compared with the local year's ending year.
					OFinancialYear = FindFinancialYear(EFinancialYear.@Year);
					if (OFinancialYear==null)
					{
						// When no local year matches, the year is created through the financial
						// years manager.
						FinancialYearsManager.AddFinancialYear(EStartDate, EEndDate);
					}
					else
					{
						// Journal entry info is backed up only when the local year being replaced
						// is the last one in the ascending list, which is the latest year.
						if (FPreserveOwnJournalEntries && FFinancialYearList.@GetFinancialYear(FFinancialYearList.@GetCount()-1) == OFinancialYear)
						{
							FOwnLedgerEntriesBackupList = PreserveAppJournalEntryInfoUnit.TJournalEntryInfo.GetCurrentJournalEntryInfo(FAccountsManager, OFinancialYear.@GetUniqueId());
						}
						
						// An existing year is deleted and created again with the remote dates, not
						// updated in place.
						FAccountsManager.@DeleteFinancialYear(OFinancialYear);
						OFinancialYear = FAccountsManager.@NewFinancialYear(EStartDate, EEndDate);
						FAccountsManager.@AddOrModifyFinancialYear(OFinancialYear);
					}
					
					// When the earliest selected year's opening balance is wanted, a preceding
					// year is created one year earlier so its closing balances can hold the
					// opening balances; it is added only if no such local year exists. Its end is
					// the day after the earliest year's end moved a year back, less one day, so
					// an end on 28 February becomes 29 February of a leap year.
					if (ImportEarliestYearOpeningBalance && (EFinancialYear.@Year==FEarliestYear) && (FindFinancialYear(EFinancialYear.@Year-1)==null))
					{
						FinancialYearsManager.AddFinancialYear(DateUtils.@IncYear(EStartDate, -1), DateUtils.@IncDay(DateUtils.@IncYear(DateUtils.@IncDay(EEndDate, 1), -1), -1));
					}
					
				}
				
			}
			
			// FFinancialYearList and FPeriodList were loaded before the changes above; without
			// this reload, FindFinancialYear and period lookups would not see the added or
			// recreated years.
			FFinancialYearList = FAccountsManager.@GetFinancialYearList(FFinancialYearQuery);
			FPeriodList = FAccountsManager.@GetPeriodList(FAccountsManager.@NewPeriodQuery());
		}
		
		/// <remarks> Check accountno validity. It must be valid to import.</remarks>
		protected internal void CheckRemoteAccounts(Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts Accounts)
		{
			int I = 0;
			TStringList Dups = new TStringList();
			try
			{
				// The loop walks backwards so that RemoveAt does not shift any entry that has not
				// been visited yet.
				for (I = Accounts.@Count-1; I >= 0; I--)
				{
					if (!(FAccountsManager.@AccountIdIsValid(Accounts[I].@AccountNo)))
					{
						// An invalid account number is dropped silently. The caller's list is
						// changed, so later steps such as the accounts process and
						// PredictNumberOfAccounts only see valid accounts.
						Accounts.@RemoveAt(I);
					}
					else if (Dups.@IndexOf(Accounts[I].@AccountNo)<0)
					{
						Dups.@Add(Accounts[I].@AccountNo);
					}
					else
					{
						// A valid account number that appears twice stops the import with an
						// exception that names that number.
						throw EExchangeException.@CreateFmt(EExchangeException.MetaEExchangeException.Instance, LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeDuplicateRemoteAccounts"), new object[]{Accounts[I].@AccountNo});
					}
					
				}
				
			}
			finally
			{
				Dups.@Free();
			}
			
		}
		
		/// <summary>Resets the import state and runs the progress dialog that performs the import.</summary>
		protected internal virtual bool Execute()
		{
			// Returns the result of the progress dialog's Execute. The hourglass cursor is pushed
			// here and popped in the finally block, even when the dialog raises.
			bool Result = default(bool);
			TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
			try
			{
				// The flags are cleared before the dialog starts, so ImportEnded never undoes a
				// step left over from an earlier run.
				FObserversStopped = false;
				FTransactionStarted = false;
				FConstraintsAndIndexesDeleted = false;
				FCacheOpened = false;
				// ImportPrepare queues a fresh set of processes on every run, so the previous
				// run's processes have to be removed.
				FProgressDialog.Processes.@Clear();
				FProgressDialog.Text = LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogPrepare");
				Result = FProgressDialog.Execute();
			}
			finally
			{
				TScreenCursorStack.PopScreenCursor();
			}
			
			return Result;
		}
		
		/// <summary>Finds financial year by year.</summary>
		protected internal AccountsManagerInterfaceUnit.IFinancialYear FindFinancialYear(int Year)
		{
			int I = 0;
			AccountsManagerInterfaceUnit.IFinancialYear Result = null;
			// FindFinancialYear returns the first local year whose end date falls in the given
			// calendar year, scanning the list in ascending end-date order. It returns null when
			// no year matches. It uses the cached FFinancialYearList, so it only sees years
			// present at the last reload.
			for (I = 0; I <= (FFinancialYearList.@GetCount()-1); I++)
			{
				if (DateUtils.@YearOf(FFinancialYearList.@GetFinancialYear(I).@GetEndDate())==Year)
				{
					Result = FFinancialYearList.@GetFinancialYear(I);
					break;
				}
				
			}
			
			return Result;
		}
		
		/// <summary>OnFinished event handler for TAddAccountsProcess.</summary>
		protected internal void ImportAccountsFinished(object Sender)
		{
			// Reloads the account list after all accounts are imported, so the balance and ledger
			// handlers that run next can see the newly added accounts.
			FAccountList = FAccountsManager.@GetAccountList(FAccountsManager.@NewAccountQuery());
		}
		
		/// <summary>OnProgress event handler for TAddAccountsProcess. It's only function is to update the accounts table. Called for each account fetched from the other system.</summary>
		protected internal void ImportAccountsProgress(object Sender, int Index, ref bool Continue)
		{
			TAddAccountsProcess Process = (TAddAccountsProcess)Sender;
			AccountsManagerInterfaceUnit.IAccount Account = default(AccountsManagerInterfaceUnit.IAccount);
			AccountsManagerInterfaceUnit.TAccountType AccountType = default(AccountsManagerInterfaceUnit.TAccountType);
			// ImportAccountsProgress handles one remote account per call. A missing account is
			// created with the remote number, and an existing one gets the remote name and type.
			// Income maps to atIncome, and every other remote type maps to atBalance.
			if (FAccountsManager.@AccountIdIsValid(Process.List[Index].@AccountNo))
			{
				Account = FAccountsManager.@GetAccount(Process.List[Index].@AccountNo);
				if (Account==null)
				{
					Account = FAccountsManager.@NewAccount();
					Account.@AccountId = Process.List[Index].@AccountNo;
				}
				
				AccountType = AccountsManagerInterfaceUnit.TAccountType.atBalance;
				if (Process.List[Index].@AccountType==Cyvevia.Utils.Exchange.Interfaces.ExchangeAccountType.Income)
				{
					AccountType = AccountsManagerInterfaceUnit.TAccountType.atIncome;
				}
				
				Account.@SetAccountName(Process.List[Index].@Name);
				Account.@SetAccountType(AccountType);
				FAccountsManager.@AddOrModifyAccount(Account);
			}
			
		}
		
		/// <summary>OnProgress event handler for TUpdateBalancesProcess. It's only function is to update the balances table for each financial year and account.</summary>
		protected internal void ImportBalancesProgress(object Sender, int Index, ref bool Continue)
		{
			TUpdateBalancesProcess Process = (TUpdateBalancesProcess)Sender;
			AccountsManagerInterfaceUnit.IAccount Account = default(AccountsManagerInterfaceUnit.IAccount);
			// On the process's first call, the balance lists for its year are loaded and kept on
			// the process. The list for the opening-balance year is loaded too when one is set.
			// Later calls reuse these lists.
			if (Process.Balances==null)
			{
				AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery = FAccountsManager.@NewBalanceQuery();
				BalanceQuery.@SetFinancialYearUniqueId(Process.FinancialYear.@GetUniqueId());
				Process.Balances = FAccountsManager.@GetBalanceList(BalanceQuery);
				if (Process.OpeningBalanceFinancialYear!=null)
				{
					BalanceQuery.@SetFinancialYearUniqueId(Process.OpeningBalanceFinancialYear.@GetUniqueId());
					Process.OpeningBalances = FAccountsManager.@GetBalanceList(BalanceQuery);
				}
				
			}
			
			// Index runs over the local account list, not the remote list. The process Count comes
			// from PredictNumberOfAccounts, so it should equal the local account count once the
			// accounts process has added the remote ones. An Index outside the list raises an
			// exception.
			if (Index<FAccountList.@GetCount())
			{
				Account = FAccountList.@GetAccount(Index);
				AccountsManagerInterfaceUnit.IBalance Balance = default(AccountsManagerInterfaceUnit.IBalance);
				Cyvevia.Utils.Exchange.Interfaces.IExchangeBalance BalanceItem = FindBalanceItem(Process, Account.@AccountId);
				Balance = Process.Balances.@GetFinancialYearBalance(Account.@GetUniqueId(), Process.FinancialYear.@GetUniqueId());
				// Only balance records that already exist are updated. The closing balance comes
				// from the remote balance, or is 0 when the remote list has no entry for this
				// account.
				if (Balance!=null)
				{
					if (BalanceItem!=null)
					{
						Balance.@SetClosing(BalanceItem.@ClosingBalance);
					}
					else
					{
						Balance.@SetClosing(0);
					}
					
					FAccountsManager.@AddOrModifyBalance(Balance);
				}
				
				// The earliest year's remote opening balance is written as the closing balance of
				// the preceding local year. That preceding year is the one AddFinancialYears may
				// have created for this purpose.
				if (Process.OpeningBalanceFinancialYear!=null)
				{
					Balance = Process.OpeningBalances.@GetFinancialYearBalance(Account.@GetUniqueId(), Process.OpeningBalanceFinancialYear.@GetUniqueId());
					if (Balance!=null)
					{
						if (BalanceItem!=null)
						{
							Balance.@SetClosing(BalanceItem.@OpeningBalance);
						}
						else
						{
							Balance.@SetClosing(0);
						}
						
						FAccountsManager.@AddOrModifyBalance(Balance);
					}
					
				}
				
			}
			else
			{
				throw new EExchangeException(LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeAccountListIndexOutOfBounds"));
			}
			
		}
		
		/// <summary>Called when the import has completed. Descendants may override it.</summary>
		protected internal virtual void ImportCompleted()
		{
		}
		
		/// <summary>OnEnd event handler for TProgressDialog. Called when the import ends. Closes the cache, commits or rolls back, and restarts the observers.</summary>
		protected internal virtual void ImportEnded(object Sender, bool Completed)
		{
			AccountsManagerInterfaceUnit.IAccountsManager AA = FAccountsManager;
			// The steps run in a set order: close the cache, commit or roll back, rebuild the
			// dropped constraints and restore the preserved entries only after a commit, restart
			// observers, and free the backup. Each step is guarded by the flag that ImportPrepare
			// set.
			if (FCacheOpened)
			{
				AA.@CloseCache();
			}
			
			if (FTransactionStarted)
			{
				if (Completed)
				{
					AA.@CommitTrans();
					if (FConstraintsAndIndexesDeleted)
					{
						AA.@CreateSomeConstraintsAndIndexes();
					}
					
					if (FOwnLedgerEntriesBackupList!=null)
					{
						// The preserved journal entry info is written back only after the commit
						// succeeds. After a rollback it is dropped.
						PreserveAppJournalEntryInfoUnit.TJournalEntryInfo.SetCurrentJournalEntryInfo(FAccountsManager, FOwnLedgerEntriesBackupList, true);
					}
					
				}
				else
				{
					AA.@RollbackTrans();
				}
				
			}
			
			if (FObserversStopped)
			{
				AA.@StartObservers();
			}
			
			if (FOwnLedgerEntriesBackupList!=null)
			{
				object @object = FOwnLedgerEntriesBackupList;
				SysUtils.@FreeAndNil(ref @object);
				FOwnLedgerEntriesBackupList = @object as TObjectList;
			}
			
			// The ImportCompleted hook runs only when the dialog reports that the import
			// completed.
			if (Completed)
			{
				ImportCompleted();
			}
			
		}
		
		/// <summary>OnProgress event handler for TAddLedgerEntriesProcess. Add one transactionline and all its dimensioninformation (Dimension1 etc.).</summary>
		protected internal void ImportLedgerEntriesProgress(object Sender, int Index, ref bool Continue)
		{
			TAddLedgerEntriesProcess Process = (TAddLedgerEntriesProcess)Sender;
			int J = 0;
			AccountsManagerInterfaceUnit.IAccount Account = default(AccountsManagerInterfaceUnit.IAccount);
			AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry = default(AccountsManagerInterfaceUnit.ILedgerEntry);
			AccountsManagerInterfaceUnit.IAccountingObject AccountingObject = default(AccountsManagerInterfaceUnit.IAccountingObject);
			// The first call for a remote journal creates the local journal entry: the header
			// under FJournalUniqueId, with date, text and original number, plus the period that
			// contains the date if one exists. Later calls for the same process add their lines to
			// this entry.
			if (Process.JournalEntry==null)
			{
				Process.JournalEntry = FAccountsManager.@NewJournalEntry();
				Process.JournalEntry.@SetJournalUniqueId(FJournalUniqueId);
				Process.JournalEntry.@SetJournalEntryOriginalId(Process.List.@JournalEntryNo);
				Process.JournalEntry.@SetJournalEntryDate(Process.List.@Date);
				Process.JournalEntry.@SetJournalEntryText(Process.List.@Text);
				AccountsManagerInterfaceUnit.IPeriod Period = FPeriodList.@GetPeriodByDate(Process.List.@Date);
				if (Period!=null)
				{
					Process.JournalEntry.@SetPeriodUniqueId(Period.@GetUniqueId());
				}
				
				FAccountsManager.@AddOrModifyJournalEntry(Process.JournalEntry);
			}
			
			// A line whose account number is not in FAccountList is skipped. No ledger entry is
			// created for it and no error is raised.
			Account = FAccountList.@GetAccountById(Process.List[Index].@AccountNo);
			if (Account!=null)
			{
				LedgerEntry = FAccountsManager.@NewLedgerEntry(Process.JournalEntry);
				LedgerEntry.@SetAccountUniqueId(Account.@GetUniqueId());
				LedgerEntry.@SetJournalEntryUniqueId(Process.JournalEntry.@GetUniqueId());
				LedgerEntry.@SetLedgerEntryText(Process.List[Index].@Text);
				LedgerEntry.@SetLedgerEntryDate(Process.List[Index].@Date);
				LedgerEntry.@SetAmount(Process.List[Index].@Amount);
				// The item index becomes the line's position within the journal entry, so lines
				// keep the remote order.
				LedgerEntry.@SetOrderNumberWithinJournalEntry(Index);
				FAccountsManager.@AddOrModifyLedgerEntry(LedgerEntry, Process.JournalEntry.@GetPeriodUniqueId());
				for (J = 0; J <= (Process.List[Index].@Count-1); J++)
				{
					Cyvevia.Utils.Exchange.Interfaces.IExchangeLedgerEntryObject EObject = Process.List[Index][J];
					// Each dimension object on the line is looked up by object id and type id. An
					// association is added only when a matching local object exists.
					AccountingObject = FindAccountingObject(EObject.@ObjectId, EObject.@ObjectTypeId);
					if (AccountingObject!=null)
					{
						FAccountsManager.@AddLedgerEntryObjectAssociation(LedgerEntry.@GetUniqueId(), AccountingObject.@GetUniqueId());
					}
					
				}
				
			}
			
		}
		
		/// <summary>OnFinished event handler for TAddObjectsProcess.</summary>
		protected internal void ImportObjectsFinished(object Sender)
		{
			// Reloads all accounting objects after one object collection is imported, so
			// FindAccountingObject sees the new objects when the ledger processes run later.
			FAccountingObjectList = FAccountsManager.@GetAccountingObjectList(FAccountsManager.@NewAccountingObjectQuery());
		}
		
		/// <summary>OnProgress event handler for TAddObjectsProcess. It's only function is to update the accounting object's type and the accounting objects table. Called for each objects fetched from the other system.</summary>
		protected internal void ImportObjectsProgress(object Sender, int Index, ref bool Continue)
		{
			TAddObjectsProcess Process = (TAddObjectsProcess)Sender;
			int I = 0;
			AccountsManagerInterfaceUnit.IAccountingObjectQuery Query = default(AccountsManagerInterfaceUnit.IAccountingObjectQuery);
			// On the first call for a collection, its object type is resolved by a
			// case-insensitive type id match against the cached type list. The type is created if
			// missing, or renamed if its name differs. Then the objects of that type are loaded
			// and kept on the process.
			if (Process.AccountingObjectType==null)
			{
				for (I = 0; I <= (FAccountingObjectTypeList.@GetCount()-1); I++)
				{
					if (SysUtils.@AnsiSameText(FAccountingObjectTypeList.@GetAccountingObjectType(I).@GetObjectTypeId(), Process.List.@ObjectTypeId))
					{
						Process.AccountingObjectType = FAccountingObjectTypeList.@GetAccountingObjectType(I);
						break;
					}
					
				}
				
				if (Process.AccountingObjectType==null)
				{
					Process.AccountingObjectType = FAccountsManager.@NewAccountingObjectType();
					Process.AccountingObjectType.@SetObjectTypeId(Process.List.@ObjectTypeId);
					Process.AccountingObjectType.@SetObjectTypeName(Process.List.@Name);
					FAccountsManager.@AddOrModifyAccountingObjectType(Process.AccountingObjectType);
				}
				else if (!(SysUtils.@AnsiSameText(Process.AccountingObjectType.@GetObjectTypeName(), Process.List.@Name)))
				{
					Process.AccountingObjectType.@SetObjectTypeName(Process.List.@Name);
					FAccountsManager.@AddOrModifyAccountingObjectType(Process.AccountingObjectType);
				}
				
				Query = FAccountsManager.@NewAccountingObjectQuery();
				Query.@SetAccountingObjectTypeUniqueId(Process.AccountingObjectType.@GetUniqueId());
				Process.AccountingObjectList = FAccountsManager.@GetAccountingObjectList(Query);
			}
			
			AccountsManagerInterfaceUnit.IAccountingObject AccountingObject = null;
			// Each remote object is matched by object id, ignoring case, within its type. A
			// missing object is created, and an existing one is saved only when its name differs.
			for (I = 0; I <= (Process.AccountingObjectList.@GetCount()-1); I++)
			{
				if (SysUtils.@AnsiSameText(Process.AccountingObjectList.@GetAccountingObject(I).@GetObjectId(), Process.List[Index].@ObjectId))
				{
					AccountingObject = Process.AccountingObjectList.@GetAccountingObject(I);
					break;
				}
				
			}
			
			if (AccountingObject==null)
			{
				AccountingObject = FAccountsManager.@NewAccountingObject();
				AccountingObject.@SetAccountingObjectTypeUniqueId(Process.AccountingObjectType.@GetUniqueId());
				AccountingObject.@SetObjectId(Process.List[Index].@ObjectId);
				AccountingObject.@SetObjectName(Process.List[Index].@Name);
				FAccountsManager.@AddOrModifyAccountingObject(AccountingObject);
			}
			else if (!(SysUtils.@AnsiSameText(AccountingObject.@GetObjectName(), Process.List[Index].@Name)))
			{
				AccountingObject.@SetObjectName(Process.List[Index].@Name);
				FAccountsManager.@AddOrModifyAccountingObject(AccountingObject);
			}
			
		}
		
		/// <summary>OnStart event handler for TProgressDialog. Prepares the import and creates the ProgressDialog.Processes processes that are needed.</summary>
		protected internal void ImportStart(object Sender)
		{
			// Runs when the progress dialog starts, so all preparation happens inside the dialog's
			// run.
			ImportPrepare();
		}
		
		/// <summary>Prepares the database for the import, fetches the data from the other system and adds the import processes to the progress dialog.</summary>
		protected internal virtual void ImportPrepare()
		{
			int I = 0;
			TUpdateBalancesProcess BalancesProcess = default(TUpdateBalancesProcess);
			TAddLedgerEntriesProcess LedgersProcess = default(TAddLedgerEntriesProcess);
			int J = 0;
			Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYears EFinancialYears = default(Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYears);
			Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts EAccounts = default(Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts);
			Cyvevia.Utils.Exchange.Interfaces.IExchangeJournals EJournals = default(Cyvevia.Utils.Exchange.Interfaces.IExchangeJournals);
			Cyvevia.Utils.Exchange.Interfaces.IExchangeObjectsCollection EObjectsCollection = default(Cyvevia.Utils.Exchange.Interfaces.IExchangeObjectsCollection);
			AccountsManagerInterfaceUnit.IAccountsManager A = FAccountsManager;
			// Observers are stopped and financial years are rewritten before the transaction
			// starts. The cache is opened only after AddFinancialYears, so it includes the years
			// added there. Each flag is set right after its step, so ImportEnded can tell exactly
			// how far preparation got.
			A.@StopObservers();
			FObserversStopped = true;
			FOwnLedgerEntriesBackupList = null;
			AddFinancialYears();
			A.@BeginTrans();
			FTransactionStarted = true;
			A.@DeleteSomeConstraintsAndIndexes();
			FConstraintsAndIndexesDeleted = true;
			A.@OpenCache(A.@GetFinancialYearList(A.@NewFinancialYearQuery()));
			FCacheOpened = true;
			FProgressDialog.Text = LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogFetchingData");
			EFinancialYears = GetRemoteFinancialYears();
			EAccounts = GetRemoteAccounts();
			// Invalid remote accounts are removed, and duplicate account numbers abort the import,
			// before the accounts process is queued with the cleaned list.
			CheckRemoteAccounts(EAccounts);
			// Processes run in the order they are queued: accounts first, then object collections,
			// then transactions, then balances. The later handlers depend on the lists reloaded by
			// the earlier processes' OnFinished handlers.
			TAddAccountsProcess AccountsProcess = (TAddAccountsProcess)FProgressDialog.Processes.@Add(TAddAccountsProcess.MetaTAddAccountsProcess.Instance);
			AccountsProcess.List = EAccounts;
			AccountsProcess.Count = EAccounts.@Count;
			AccountsProcess.Text = LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogImportingAccounts");
			AccountsProcess.OnProgress += new ProgressDialog.TProgressEvent(ImportAccountsProgress);
			AccountsProcess.OnFinished += new Borland.Vcl.TNotifyEvent(ImportAccountsFinished);
			if (FImportTransactions)
			{
				// The cached object and object type lists are loaded only when transactions are
				// imported, because only the object and ledger handlers use them.
				FAccountingObjectList = A.@GetAccountingObjectList(A.@NewAccountingObjectQuery());
				FAccountingObjectTypeList = A.@GetAccountingObjectTypeList(A.@NewAccountingObjectTypeQuery());
				EObjectsCollection = GetRemoteObjects();
				if (EObjectsCollection!=null)
				{
					// One objects process is queued for each remote object collection.
					for (I = 0; I <= (EObjectsCollection.@Count-1); I++)
					{
						TAddObjectsProcess Process = (TAddObjectsProcess)FProgressDialog.Processes.@Add(TAddObjectsProcess.MetaTAddObjectsProcess.Instance);
						Process.List = EObjectsCollection[I];
						Process.Count = EObjectsCollection[I].@Count;
						Process.Text = LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogImportingObjects");
						Process.OnFinished += new Borland.Vcl.TNotifyEvent(ImportObjectsFinished);
						Process.OnProgress += new ProgressDialog.TProgressEvent(ImportObjectsProgress);
					}
					
				}
				
				// The remote years are walked from the last to the first, so transaction processes
				// are queued in reverse order of the remote list.
				for (I = EFinancialYears.@Count-1; I >= 0; I--)
				{
					Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear EFinancialYear = EFinancialYears[I];
					if ((EFinancialYear.@Year>=FEarliestYear) && (EFinancialYear.@Year<=FLatestYear))
					{
						EJournals = GetRemoteJournals(EFinancialYears[I]);
						if (EJournals.@Count>0)
						{
							// Fetched only for years that have journals. The single field is
							// overwritten for each such year, so every ledger process ends up
							// using the value set by the last call.
							FJournalUniqueId = A.@AddJournalIfNotExistsGetUniqueId("I");
							for (J = 0; J <= (EJournals.@Count-1); J++)
							{
								// Only journals dated in the calendar year that matches the
								// financial year's number are queued; other journals of that
								// remote year are skipped.
								if (DateUtils.@YearOf(EJournals[J].@Date)==EFinancialYear.@Year)
								{
									LedgersProcess = (TAddLedgerEntriesProcess)FProgressDialog.Processes.@Add(TAddLedgerEntriesProcess.MetaTAddLedgerEntriesProcess.Instance);
									LedgersProcess.FinancialYear = FindFinancialYear(EFinancialYear.@Year);
									LedgersProcess.List = EJournals[J];
									LedgersProcess.Count = EJournals[J].@Count;
									LedgersProcess.Text = SysUtils.@Format(LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogImportingTransactions"), new object[]{EFinancialYear.@Year});
									LedgersProcess.OnProgress += new ProgressDialog.TProgressEvent(ImportLedgerEntriesProgress);
								}
								
							}
							
						}
						
					}
					
				}
				
			}
			
			for (I = EFinancialYears.@Count-1; I >= 0; I--)
			{
				Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear EFinancialYear = EFinancialYears[I];
				if ((EFinancialYear.@Year>=FEarliestYear) && (EFinancialYear.@Year<=FLatestYear))
				{
					BalancesProcess = (TUpdateBalancesProcess)FProgressDialog.Processes.@Add(TUpdateBalancesProcess.MetaTUpdateBalancesProcess.Instance);
					BalancesProcess.FinancialYear = FindFinancialYear(EFinancialYear.@Year);
					// The balances process runs once for each account in the union of local and
					// remote account numbers, which matches the local list that
					// ImportBalancesProgress indexes.
					BalancesProcess.Count = PredictNumberOfAccounts(EAccounts);
					BalancesProcess.RemoteBalances = GetRemoteBalances(EFinancialYears[I]);
					BalancesProcess.Text = SysUtils.@Format(LanguageStringsUnit._(typeof(BrilaLio.Units.BrilaLio), "BrilaLio:CyveviaExchangeProgressDialogImportingBalances"), new object[]{EFinancialYear.@Year});
					BalancesProcess.OnProgress += new ProgressDialog.TProgressEvent(ImportBalancesProgress);
					if (FImportEarliestYearOpeningBalance)
					{
						if (EFinancialYear.@Year==FEarliestYear)
						{
							// Only the earliest selected year gets an opening-balance target: the
							// local year whose end falls in the previous calendar year, or null if
							// none exists.
							BalancesProcess.OpeningBalanceFinancialYear = FindFinancialYear(EFinancialYear.@Year-1);
						}
						
					}
					
				}
				
			}
			
		}
		
		/// <remarks> Fetches the actual number of accounts needed.</remarks>
		protected internal int PredictNumberOfAccounts(Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts Accounts)
		{
			int I = 0;
			TStringList Dups = new TStringList();
			int N = 0;
			try
			{
				// With a sorted list and dupIgnore, adding an existing number does nothing, so
				// Count is the number of distinct account numbers. For example, local 1910 and
				// 1920 plus remote 1920 and 3010 give 3. As a side effect, FAccountList is
				// reloaded.
				Dups.@Sorted = true;
				Dups.@Duplicates = TDuplicates.dupIgnore;
				AccountsManagerInterfaceUnit.IAccountsManager A = FAccountsManager;
				FAccountList = A.@GetAccountList(A.@NewAccountQuery());
				for (I = 0; I <= (FAccountList.@GetCount()-1); I++)
				{
					Dups.@Add(FAccountList.@GetAccount(I).@AccountId);
				}
				
				for (I = 0; I <= (Accounts.@Count-1); I++)
				{
					Dups.@Add(Accounts[I].@AccountNo);
				}
				
				N = Dups.@Count;
			}
			finally
			{
				Dups.@Free();
			}
			
			return N;
		}
		
		/// <summary>Sets AEarliestYear and ALatestYear before start of import.</summary>
		protected internal void SetYears(int AEarliestYear, int ALatestYear)
		{
			FEarliestYear = AEarliestYear;
			FLatestYear = ALatestYear;
		}
		
		/// <summary>Finds the Balanceitem with the specified AccountNo.</summary>
		private static Cyvevia.Utils.Exchange.Interfaces.IExchangeBalance FindBalanceItem(TUpdateBalancesProcess Process, string AccountNo)
		{
			int I = 0;
			Cyvevia.Utils.Exchange.Interfaces.IExchangeBalance Result = null;
			// FindBalanceItem scans linearly for the first remote balance whose account number
			// matches, ignoring case. It returns null if none matches.
			for (I = 0; I <= (Process.RemoteBalances.@Count-1); I++)
			{
				if (SysUtils.@AnsiSameText(Process.RemoteBalances[I].@AccountNo, AccountNo))
				{
					Result = Process.RemoteBalances[I];
					break;
				}
				
			}
			
			return Result;
		}
		
		private AccountsManagerInterfaceUnit.IAccountingObject FindAccountingObject(string AObjectId, string AObjectTypeId)
		{
			int I = 0;
			AccountsManagerInterfaceUnit.IAccountingObject T = default(AccountsManagerInterfaceUnit.IAccountingObject);
			AccountsManagerInterfaceUnit.IAccountingObject Result = null;
			// FindAccountingObject requires both the object id and the type id to match, ignoring
			// case, so the same object id can exist under different types. It returns null when
			// nothing matches.
			for (I = 0; I <= (FAccountingObjectList.@GetCount()-1); I++)
			{
				T = FAccountingObjectList.@GetAccountingObject(I);
				if (SysUtils.@AnsiSameText(T.@GetObjectId(), AObjectId) && SysUtils.@AnsiSameText(T.@GetObjectType().@GetObjectTypeId(), AObjectTypeId))
				{
					Result = FAccountingObjectList.@GetAccountingObject(I);
					break;
				}
				
			}
			
			return Result;
		}
	}
}
