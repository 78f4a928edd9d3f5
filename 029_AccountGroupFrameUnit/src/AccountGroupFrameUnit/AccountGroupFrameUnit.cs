/*
 * Holds the in-memory balances for a group of accounts. TAccountGroupDataList is an ordered list
 * of per-account records. Each TAccountGroupData owns an ordered list of TPeriodBalance entries. A
 * record starts with no periods and is filled by ReadAccountData, which asks the accounts manager
 * for the account's balance and for the financial year's periods sorted by date. It then appends
 * one period balance per period and totals the debits and credits. Opening and closing balances
 * come from the first and last period, so they need at least one period to exist.
 */
namespace AccountGroupFrameUnit {

using Borland.Delphi;
using Borland.Vcl;
using SYSTEM = System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ACCOUNTSMANAGERINTERFACE = AccountsManagerInterfaceUnit;

	[TUnitName("AccountGroupFrameUnit")]
	public partial class TAccountGroupDataList : SYSTEM.IDisposable {
		/// <summary>
		/// Holds the account records in insertion order until Sort reorders them. Add appends to it
		/// and Clear empties it.
		/// </summary>
		internal TObjectList FList;
		/// <summary>
		/// Set by the first Dispose call so that a second call does not free FList again.
		/// </summary>
		protected internal bool Disposed_;
		internal TAccountGroupData GetItem(
			int I
			) {
				// The "as" cast yields null for an entry that is not a TAccountGroupData instead
				// of throwing.
				return FList[I] as TAccountGroupData;
		}
		internal int GetCount() {
			return FList.Count;
		} // function GetCount
		public TAccountGroupDataList() : base() {
			FList = new TObjectList();
		} // constructor Create
		public virtual void Dispose() {
			if (!Disposed_) {
				FList.Free();
				Disposed_ = true;
			}
		} // procedure Destroy
		public void Clear(
			) {
				FList.Clear();
		} // procedure Clear
		public void Sort(
			) {
				// Reorders the list in place using the unit-level comparison function, so an index
				// read before the call may refer to a different account afterwards.
				FList.Sort(new TListSortCompare(AccountGroupFrameUnit.Units.AccountGroupFrameUnit.SortAccountLedgerDataList));
		} // procedure Sort
		public TAccountGroupData Add(
			int AccountUniqueId,
			[In] string AccountId,
			[In] string AccountName
			) {
				// The new record is appended at index Count - 1 and returned. Account ids are not
				// checked, so adding the same id twice keeps two separate entries.
				TAccountGroupData result = default(TAccountGroupData);
				TAccountGroupData P=null;
				P = new TAccountGroupData(AccountUniqueId,AccountId,AccountName);
				FList.Add(P);
				result = P;
				return result;
		} // function Add
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[Browsable(false)]
		public TAccountGroupData this[int I] {
			get {
				return GetItem(I);
			}
		}
		[Browsable(false)]
		public int Count {
			get {
				return GetCount();
			}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClassType))]
		public TClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// The class-level members below all forward to TObjectHelper with the given Self. The
		/// instance members Free, ClassType, FieldAddress and Dispatch forward with this.
		/// </summary>
		[TMethod(4)]
		public static string ClassName(TAccountGroupDataList.t Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4)]
		public static bool ClassNameIs(TAccountGroupDataList.t Self,[In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4)]
		[return: TAliasType(typeof(TClassType))]
		public static TClassType ClassParent(TAccountGroupDataList.t Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4)]
		public static System.Type ClassInfo(TAccountGroupDataList.t Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4)]
		public static bool InheritsFrom(TAccountGroupDataList.t Self,TClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TAccountGroupDataList.t Self,[In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4)]
		public static string MethodName(TAccountGroupDataList.t Self,System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TAccountGroupDataList() {
			// Forces the unit class's type initializer to run before any member of this class is
			// used, so unit-level setup is complete.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
		}
	} // TAccountGroupDataList

	[TUnitName("AccountGroupFrameUnit")]
	public partial class TAccountGroupData : SYSTEM.IDisposable {
		internal int FAccountUniqueId;
		internal string FAccountId;
		internal string FAccountName;
		/// <summary>
		/// ReadAccountData sets this to the sum of the ledger debits over all periods, not to a
		/// single period's value.
		/// </summary>
		internal Currency FDebitBalance;
		/// <summary>
		/// ReadAccountData sets this to the sum of the ledger credits over all periods.
		/// </summary>
		internal Currency FCreditBalance;
		/// <summary>
		/// Kept in the order of the AddPeriod calls. Index 0 supplies the opening balance and the
		/// last index supplies the closing balance.
		/// </summary>
		internal TObjectList FPeriodBalanceList;
		/// <summary>
		/// Set to true at the end of ReadAccountData, even when the query returned no balance and
		/// no periods were added.
		/// </summary>
		internal bool FAlreadyRead;
		protected internal bool Disposed_;
		internal int GetPeriodCount() {
			return FPeriodBalanceList.Count;
		}
		internal Currency GetClosingBalance() {
			Currency result = default(Currency);
			TPeriodBalance P=null;
			// With no periods, PeriodCount - 1 is -1 and the indexer fails, so at least one period
			// is required.
			P = this[PeriodCount - 1];
			// For example, a last period with Opening 100, KnownLedgers 30 and UnknownLedgers -10
			// gives a closing balance of 120.
			result = P.Opening + P.KnownLedgers + P.UnknownLedgers;
			return result;
		}
		internal Currency GetOpeningBalance() {
			Currency result = default(Currency);
			// Requires at least one period, since it reads index 0 directly.
			result = this[0].Opening;
			return result;
		}
		internal TPeriodBalance GetPeriod(
			int I
			) {
				return FPeriodBalanceList[I] as TPeriodBalance;
		}
		internal void SetOpeningBalance(
			[In] Currency Value
			) {
				// Writes only the first period's Opening. Later periods keep their stored
				// openings, so ClosingBalance changes only when there is a single period.
				this[0].Opening = Value;
		} // procedure SetOpeningBalance
		public TAccountGroupData(
			int AccountUniqueId,
			[In] string AccountId,
			[In] string AccountName
			) : base() {
				FAccountUniqueId = AccountUniqueId;
				FAccountId = AccountId;
				FAccountName = AccountName;
				FPeriodBalanceList = new TObjectList();
				FAlreadyRead = false;
		}
		public virtual void Dispose() {
			if (!Disposed_) {
				// Releases the period list when first disposed. Disposed_ stops a repeat call from
				// freeing it twice.
				FPeriodBalanceList.Free();
				Disposed_ = true;
			}
		} // procedure Destroy
		public TPeriodBalance AddPeriod(
			int PeriodUniqueId
			) {
				TPeriodBalance result = default(TPeriodBalance);
				TPeriodBalance P=null;
				P = new TPeriodBalance(PeriodUniqueId);
				// Appends without checking for duplicates. If the same PeriodUniqueId is added
				// twice, FindPeriod returns the one added first.
				FPeriodBalanceList.Add(P);
				result = P;
				return result;
		} // function AddPeriod
		public TPeriodBalance FindPeriod(
			int PeriodUniqueId
			) {
				TPeriodBalance result = default(TPeriodBalance);
				int I=0;
				// Linear scan from index 0 that stops at the first match. The result stays null
				// when no period matches. For example, with ids 7, 9, 7, searching for 7 returns
				// the entry at index 0.
				int TempForVar1 = PeriodCount - 1;
				for (I = 0; I <= TempForVar1; I++) {
					if (this[I].PeriodUniqueId == PeriodUniqueId) {
						result = this[I];
						break;
					} // if
				} // for
				return result;
		} // function FindPeriod
		public void ReadAccountData(
			ACCOUNTSMANAGERINTERFACE.IAccountsManager AccountsManager,
			ACCOUNTSMANAGERINTERFACE.IFinancialYear FinancialYear
			) {
				ACCOUNTSMANAGERINTERFACE.IBalanceQuery query = null;
				ACCOUNTSMANAGERINTERFACE.IBalanceList balanceList = null;
				ACCOUNTSMANAGERINTERFACE.IBalance balance;
				ACCOUNTSMANAGERINTERFACE.IPeriodQuery periodQuery = null;
				ACCOUNTSMANAGERINTERFACE.IPeriodList periodList = null;
				TPeriodBalance P=null;
				int I=0;
				Currency TotalClosingDebit=(Currency)0;
				Currency TotalClosingCredit=(Currency)0;
				ACCOUNTSMANAGERINTERFACE.IBalance BalancePeriod = null;
				// The balance query is narrowed to this account and the given financial year.
				query  =  AccountsManager.NewBalanceQuery();
				query.SetAccountUniqueId(AccountUniqueId);
				query.SetFinancialYearUniqueId(FinancialYear.GetUniqueId());
				balanceList  =  AccountsManager.GetBalanceList(query);
				// Periods are requested in ascending date order, so index 0 is the earliest period
				// of the year.
				periodQuery  =  AccountsManager.NewPeriodQuery();
				periodQuery.SetFinancialYearUniqueId(FinancialYear.GetUniqueId());
				periodQuery.SetSortOrder(ACCOUNTSMANAGERINTERFACE.TPeriodSortOrder.psDate);
				periodQuery.SetSortDirection(ACCOUNTSMANAGERINTERFACE.TSortDirection.sdAscending);
				periodList  =  AccountsManager.GetPeriodList(periodQuery);
				// The totals restart at zero, so DebitBalance and CreditBalance reflect only this
				// call's data.
				TotalClosingDebit = (Currency)0;
				TotalClosingCredit = (Currency)0;
				// When no balance is returned, no periods are added and both totals stay zero.
				// OpeningBalance and ClosingBalance then fail until periods exist.
				if(balanceList.GetCount() > 0) {
					// Only the first balance in the returned list is used.
					balance  =  balanceList.GetBalance(0);
					int TempForVar2 = periodList.GetCount() - 1;
					// The loop count comes from the period list, and balance.GetPeriod(I) is
					// matched by index. The balance must therefore have at least as many periods
					// as the list, in the same date order.
					for(I = 0; I <= TempForVar2; I++) {
						BalancePeriod  =  balance.GetPeriod(I);
						// Periods are appended to any that already exist, so a second call adds a
						// second set after the first.
						P  =  AddPeriod(periodList.GetPeriod(I).GetUniqueId());
						P.Opening  =  BalancePeriod.GetOpening();
						// The debit and credit totals are added exactly as returned, so their sign
						// convention decides whether they offset each other.
						P.KnownLedgers  =  BalancePeriod.GetLedgerEntriesDebit() + BalancePeriod.GetLedgerEntriesCredit();
						P.UnknownLedgers  =  BalancePeriod.GetUnknownLedgerEntries();
						// This checks the two totals separately. For example, if debit were 50 and
						// credit -50, KnownLedgers would be 0 but AnyLedgers would still be true.
						P.AnyLedgers = BalancePeriod.GetLedgerEntriesDebit() != (Currency)0 || BalancePeriod.GetLedgerEntriesCredit() != (Currency)0;
						// Sums across every period of the year, feeding DebitBalance and
						// CreditBalance below.
						TotalClosingDebit  +=  BalancePeriod.GetLedgerEntriesDebit();
						TotalClosingCredit  +=  BalancePeriod.GetLedgerEntriesCredit();
					} // for
				} // if
				DebitBalance  =  TotalClosingDebit;
				CreditBalance  =  TotalClosingCredit;
				// Set after the totals are stored, whether or not any periods were read.
				AlreadyRead  =  true;
		} // procedure ReadAccountData
		[Browsable(false)]
		public int AccountUniqueId {
			get {
				return FAccountUniqueId;
			}
			set {
				FAccountUniqueId = value;
			}
		}
		[Browsable(false)]
		public string AccountId {
			get {
				return FAccountId;
			}
			set {
				FAccountId = value;
			}
		}
		[Browsable(false)]
		public string AccountName {
			get {
				return FAccountName;
			}
			set {
				FAccountName = value;
			}
		}
		[Browsable(false)]
		public Currency OpeningBalance {
			get {
				return GetOpeningBalance();
			}
			[param: In]
			set {
				SetOpeningBalance(value);
			}
		}
		[Browsable(false)]
		public Currency ClosingBalance {
			get {
				return GetClosingBalance();
			}
		}
		[Browsable(false)]
		public Currency DebitBalance {
			get {
				return FDebitBalance;
			}
			set {
				FDebitBalance = value;
			}
		}
		[Browsable(false)]
		public Currency CreditBalance {
			get {
				return FCreditBalance;
			}
			set {
				FCreditBalance = value;
			}
		}
		/// <summary>
		/// Exposed to other .NET languages as "Periods". The index follows the order in which
		/// periods were added.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Periods")]
		[Browsable(false)]
		public TPeriodBalance this[int I] {
			get {
				return GetPeriod(I);
			}
		}
		[Browsable(false)]
		public int PeriodCount {
			get {
				return GetPeriodCount();
			}
		}
		[Browsable(false)]
		public bool AlreadyRead {
			get {
				return FAlreadyRead;
			}
			set {
				FAlreadyRead = value;
			}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClassType))]
		public TClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4)]
		public static string ClassName(TAccountGroupData.u Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4)]
		public static bool ClassNameIs(TAccountGroupData.u Self,[In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4)]
		[return: TAliasType(typeof(TClassType))]
		public static TClassType ClassParent(TAccountGroupData.u Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4)]
		public static System.Type ClassInfo(TAccountGroupData.u Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4)]
		public static bool InheritsFrom(TAccountGroupData.u Self,TClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TAccountGroupData.u Self,[In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4)]
		public static string MethodName(TAccountGroupData.u Self,System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TAccountGroupData() {
			// Runs the unit class's type initializer before any TAccountGroupData member is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
		}
	} // TAccountGroupData

	[TUnitName("AccountGroupFrameUnit")]
	public partial class TPeriodBalance {
		/// <summary>
		/// Identifies the period this balance belongs to. FindPeriod matches on this value.
		/// </summary>
		internal int FPeriodUniqueId;
		internal Currency FOpening;
		internal Currency FKnownLedgers;
		internal Currency FUnknownLedgers;
		internal bool FAnyLedgers;
		/// <summary>
		/// A new period starts with every amount at zero and AnyLedgers false until ReadAccountData
		/// or a caller sets them.
		/// </summary>
		public TPeriodBalance(
			int PeriodUniqueId
			) : base() {
				FPeriodUniqueId = PeriodUniqueId;
				FOpening = (Currency)0;
				FKnownLedgers = (Currency)0;
				FUnknownLedgers = (Currency)0;
				FAnyLedgers = false;
		}
		[Browsable(false)]
		public int PeriodUniqueId {
			get {
				return FPeriodUniqueId;
			}
			set {
				FPeriodUniqueId = value;
			}
		}
		[Browsable(false)]
		public Currency Opening {
			get {
				return FOpening;
			}
			set {
				FOpening = value;
			}
		}
		[Browsable(false)]
		public Currency KnownLedgers {
			get {
				return FKnownLedgers;
			}
			set {
				FKnownLedgers = value;
			}
		}
		[Browsable(false)]
		public Currency UnknownLedgers {
			get {
				return FUnknownLedgers;
			}
			set {
				FUnknownLedgers = value;
			}
		}
		[Browsable(false)]
		public bool AnyLedgers {
			get {
				return FAnyLedgers;
			}
			set {
				FAnyLedgers = value;
			}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClassType))]
		public TClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4)]
		public static string ClassName(TPeriodBalance.v Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4)]
		public static bool ClassNameIs(TPeriodBalance.v Self,[In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4)]
		[return: TAliasType(typeof(TClassType))]
		public static TClassType ClassParent(TPeriodBalance.v Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4)]
		public static System.Type ClassInfo(TPeriodBalance.v Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4)]
		public static bool InheritsFrom(TPeriodBalance.v Self,TClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TPeriodBalance.v Self,[In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4)]
		public static string MethodName(TPeriodBalance.v Self,System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TPeriodBalance() {
			// Runs the unit class's type initializer before any TPeriodBalance member is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
		}
	} // TPeriodBalance

} // namespace AccountGroupFrameUnit
