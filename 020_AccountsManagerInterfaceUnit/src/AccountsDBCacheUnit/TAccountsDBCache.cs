/*
 * Holds an in-memory working copy of accounts-manager data for a chosen set of financial years and
 * writes edits back to the accounts database on close. OpenCache closes any earlier cache, stops
 * the manager's observers and loads years, periods, accounts, balances, accounting objects and
 * object types through query objects, then marks the cache active. Entries carry DeletedInCache,
 * NewInCache and ChangedInCache flags. CloseCache walks the lists inside one transaction, turns
 * each flag into a delete, add or modify call against the TAccountsDatabase, drops the lists and
 * restarts observers. Lookups such as GetPeriodBalance and PeriodCached read the loaded lists, so
 * they only work between OpenCache and CloseCache.
 */
using AccountsDbUnit;
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AccountsDBCacheUnit
{
	[TUnitName("AccountsDBCacheUnit")]
	public partial class TAccountsDBCache : IDisposable
	{
		/// <summary>
		/// The manager is resolved through this delegate on every access, so the cache keeps no
		/// manager reference of its own.
		/// </summary>
		internal AMConstantsUnit.TGetAccountsManager FGetAccountsManager;
		internal object FDB;
		internal bool FActive;
		/// <summary>
		/// A list of the years passed to OpenCache; periods and balances are filtered by it, and
		/// FinancialYearCached checks against it.
		/// </summary>
		internal AccountsManagerInterfaceUnit.IFinancialYearList FFinancialYearsInCache;
		/// <summary>
		/// Every financial year from an unfiltered query, exposed through FinancialYears;
		/// WriteFinancialYears is empty, so nothing from it is written back.
		/// </summary>
		internal AccountsManagerInterfaceUnit.IFinancialYearList FFinancialYears;
		/// <summary>
		/// Only the periods of the cached years; WritePeriods flushes this list, while FPeriods
		/// holds all periods and serves GetPeriodBalance.
		/// </summary>
		internal AccountsManagerInterfaceUnit.IPeriodList FPeriodsInCache;
		internal AccountsManagerInterfaceUnit.IPeriodList FPeriods;
		internal AccountsManagerInterfaceUnit.IAccountList FAccounts;
		internal AccountsManagerInterfaceUnit.IBalanceList FBalances;
		internal AccountsManagerInterfaceUnit.IAccountingObjectList FAccountingObjects;
		internal AccountsManagerInterfaceUnit.IAccountingObjectTypeList FAccountingObjectTypes;
		/// <summary>
		/// Set once Dispose has closed the cache, so later Dispose calls do nothing.
		/// </summary>
		protected internal bool Disposed_;

		internal AccountsManagerInterfaceUnit.IAccountsManager GetAccountsManager()
		{
			return (AccountsManagerInterfaceUnit.IAccountsManager)FGetAccountsManager();
		}

		internal void InitFinancialYears(AccountsManagerInterfaceUnit.IFinancialYearList AFinancialYears)
		{
			// A new list object filled from AFinancialYears with Assign, so the cache does not
			// hold the caller's list object itself.
			FFinancialYearsInCache = new AMFinancialYearUnit.TFinancialYearList(GetAccountsManager());
			AMFinancialYearUnit.TFinancialYearList.GetInstance(FFinancialYearsInCache).Assign(AMFinancialYearUnit.TFinancialYearList.GetInstance(AFinancialYears));
			AccountsManagerInterfaceUnit.IFinancialYearQuery Query = AccountsManager.NewFinancialYearQuery();
			FFinancialYears = AccountsManager.GetFinancialYearList(Query);
		}

		internal void WriteFinancialYears()
		{
		}

		internal void InitPeriods()
		{
			// The same query runs twice: first with no year filter, giving all periods in
			// FPeriods, then with FinancialYears set, giving only cached-year periods. Setting the
			// filter before the first call would restrict FPeriods as well.
			AccountsManagerInterfaceUnit.IPeriodQuery Query = AccountsManager.NewPeriodQuery();
			Query.SortOrder = AccountsManagerInterfaceUnit.TPeriodSortOrder.psoUniqueId;
			FPeriods = AccountsManager.GetPeriodList(Query);
			// Marks the list as sorted by unique id, matching the psoUniqueId order the query
			// asked for.
			AMPeriodUnit.TPeriodList.GetInstance(FPeriods).SetSortedByUniqueId();
			Query.FinancialYears = FFinancialYearsInCache;
			FPeriodsInCache = AccountsManager.GetPeriodList(Query);
			AMPeriodUnit.TPeriodList.GetInstance(FPeriodsInCache).SetSortedByUniqueId();
		}

		internal void WritePeriods()
		{
			int index;
			AMPeriodUnit.TPeriod Period;
			int stop;
			// Inclusive Delphi-style loop: Count 3 gives stop 2, raised to 3, so indices 0, 1 and
			// 2 run; Count 0 gives stop -1 and the body is skipped. The other Write methods loop
			// the same way.
			index = 0;
			stop = FPeriodsInCache.Count - 1;
			if (stop >= index)
			{
				stop += 1;
				do
				{
					AccountsManagerInterfaceUnit.IPeriod IntfPeriod = FPeriodsInCache[index];
					Period = AMPeriodUnit.TPeriod.GetInstance(IntfPeriod);
					// Flags are tested deleted first, then new, then changed, so a period marked
					// both deleted and new goes to DeletePeriod; a period with no flag set gets no
					// database call.
					if (Period.DeletedInCache)
					{
						AMPeriodUnit.TPeriod.DeletePeriod(IntfPeriod.UniqueId, (TAccountsDatabase)FDB);
					}
					else if (Period.NewInCache)
					{
						AMPeriodUnit.TPeriod.AddPeriod(IntfPeriod, (TAccountsDatabase)FDB);
					}
					else if (Period.ChangedInCache)
					{
						AMPeriodUnit.TPeriod.Modify(IntfPeriod, (TAccountsDatabase)FDB);
					}

					index += 1;
				}
				while (index != stop);
			}
		}

		internal void InitAccounts()
		{
			AccountsManagerInterfaceUnit.IAccountQuery AccountQuery = AccountsManager.NewAccountQuery();
			AccountQuery.SortOrder = AccountsManagerInterfaceUnit.TAccountSortOrder.asoUniqueId;
			FAccounts = AccountsManager.GetAccountList(AccountQuery);
			AMAccountUnit.TAccountList.GetInstance(FAccounts).SetSortedByUniqueId();
		}

		internal void WriteAccounts()
		{
			int index;
			AMAccountUnit.TAccount Account;
			int stop;
			index = 0;
			stop = FAccounts.Count - 1;
			if (stop >= index)
			{
				stop += 1;
				do
				{
					AccountsManagerInterfaceUnit.IAccount Acct = FAccounts[index];
					Account = AMAccountUnit.TAccount.GetInstance(Acct);
					if (Account.DeletedInCache)
					{
						// An account that is both deleted and new gets no database call at all.
						if (!Account.NewInCache)
						{
							AMAccountUnit.TAccount.Delete(Acct, (TAccountsDatabase)FDB);
						}
					}
					else if (Account.NewInCache)
					{
						AMAccountUnit.TAccount.AddAccount(Acct, (TAccountsDatabase)FDB);
					}
					else if (Account.ChangedInCache)
					{
						// Changed accounts go to AddOrModify rather than a plain modify.
						AMAccountUnit.TAccount.AddOrModify(Acct, (TAccountsDatabase)FDB);
					}

					index += 1;
				}
				while (index != stop);
			}
		}

		internal void InitBalances()
		{
			AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery = AccountsManager.NewBalanceQuery();
			// Balances are limited to the cached financial years, so GetPeriodBalance finds
			// nothing for other years.
			BalanceQuery.FinancialYearList = FFinancialYearsInCache;
			FBalances = AccountsManager.GetBalanceList(BalanceQuery);
			AMBalanceUnit.TBalanceList.GetInstance(FBalances).SetSortedByUniqueId();
			AMBalanceUnit.TBalanceList.GetInstance(FBalances).SetSortedByFinancialYearAndAccount();
		}

		/// <summary>
		/// Takes the list as a parameter; CloseCache passes FBalances. Flags follow the same
		/// deleted, new, changed precedence, and a balance both deleted and new goes to Delete.
		/// </summary>
		internal void WriteBalances(AccountsManagerInterfaceUnit.IBalanceList BalanceList)
		{
			int index;
			AMBalanceUnit.TBalance Balance;
			int stop;
			index = 0;
			stop = BalanceList.Count - 1;
			if (stop >= index)
			{
				stop += 1;
				do
				{
					AccountsManagerInterfaceUnit.IBalance IntfBalance = BalanceList[index];
					Balance = AMBalanceUnit.TBalance.GetInstance(IntfBalance);
					if (Balance.DeletedInCache)
					{
						AMBalanceUnit.TBalance.Delete(IntfBalance, (TAccountsDatabase)FDB);
					}
					else if (Balance.NewInCache)
					{
						AMBalanceUnit.TBalance.AddCachedBalance(IntfBalance, (TAccountsDatabase)FDB);
					}
					else if (Balance.ChangedInCache)
					{
						AMBalanceUnit.TBalance.AddOrModify(IntfBalance, (TAccountsDatabase)FDB);
					}

					index += 1;
				}
				while (index != stop);
			}
		}

		internal void InitAccountingObjects()
		{
			AMAccountingObjectUnit.TAccountingObjectList Cast;
			AccountsManagerInterfaceUnit.IAccountingObjectQuery AccountingObjectQuery = AccountsManager.NewAccountingObjectQuery();
			FAccountingObjects = AccountsManager.GetAccountingObjectList(AccountingObjectQuery);
			Cast = AMAccountingObjectUnit.TAccountingObjectList.GetInstance(FAccountingObjects);
			// Marks the list as sorted both by object id with type unique id and by unique id.
			Cast.SetSortedByObjectIdAndObjectTypeUniqueId();
			Cast.SetSortedByUniqueId();
		}

		internal void WriteAccountingObjects()
		{
			int index;
			AMAccountingObjectUnit.TAccountingObject AccountingObject;
			int stop;
			index = 0;
			stop = FAccountingObjects.Count - 1;
			if (stop >= index)
			{
				stop += 1;
				do
				{
					AccountsManagerInterfaceUnit.IAccountingObject Obj = FAccountingObjects[index];
					AccountingObject = AMAccountingObjectUnit.TAccountingObject.GetInstance(Obj);
					if (AccountingObject.DeletedInCache)
					{
						AMAccountingObjectUnit.TAccountingObject.Delete(Obj, (TAccountsDatabase)FDB);
					}
					else if (AccountingObject.NewInCache)
					{
						AMAccountingObjectUnit.TAccountingObject.AddAccountingObject(Obj, (TAccountsDatabase)FDB);
					}
					else if (AccountingObject.ChangedInCache)
					{
						AMAccountingObjectUnit.TAccountingObject.AddOrModify(Obj, (TAccountsDatabase)FDB);
					}

					index += 1;
				}
				while (index != stop);
			}
		}

		internal void InitAccountingObjectTypes()
		{
			AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery AccountingObjectTypeQuery = AccountsManager.NewAccountingObjectTypeQuery();
			// Types are loaded unfiltered and no sort order is marked on them.
			FAccountingObjectTypes = AccountsManager.GetAccountingObjectTypeList(AccountingObjectTypeQuery);
		}

		internal void WriteAccountingObjectTypes()
		{
			int index;
			AMAccountingObjectTypeUnit.TAccountingObjectType AccountingObjectType;
			int stop;
			index = 0;
			stop = FAccountingObjectTypes.Count - 1;
			if (stop >= index)
			{
				stop += 1;
				do
				{
					AccountsManagerInterfaceUnit.IAccountingObjectType AccountingObjectTypeIntf = FAccountingObjectTypes[index];
					AccountingObjectType = AMAccountingObjectTypeUnit.TAccountingObjectType.GetInstance(AccountingObjectTypeIntf);
					if (AccountingObjectType.DeletedInCache)
					{
						AMAccountingObjectTypeUnit.TAccountingObjectType.Delete(AccountingObjectTypeIntf, (TAccountsDatabase)FDB);
					}
					else if (AccountingObjectType.NewInCache)
					{
						AMAccountingObjectTypeUnit.TAccountingObjectType.AddAccountingObjectType(AccountingObjectTypeIntf, (TAccountsDatabase)FDB);
					}
					else if (AccountingObjectType.ChangedInCache)
					{
						AMAccountingObjectTypeUnit.TAccountingObjectType.AddOrModify(AccountingObjectTypeIntf, (TAccountsDatabase)FDB);
					}

					index += 1;
				}
				while (index != stop);
			}
		}

		public TAccountsDBCache(AMConstantsUnit.TGetAccountsManager AGetAccountsManager, object aDB)
		{
			FGetAccountsManager = AGetAccountsManager;
			// Only stores the delegate and database; the cache stays inactive until OpenCache. The
			// cast throws InvalidCastException when aDB is not a TAccountsDatabase.
			FDB = (TAccountsDatabase)aDB;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Closing flushes pending edits; if CloseCache throws, Disposed_ stays false.
				CloseCache();
				Disposed_ = true;
			}
		}

		public void OpenCache(AccountsManagerInterfaceUnit.IFinancialYearList AFinancialYears)
		{
			// Flushes and releases any cache already open before loading a new one.
			CloseCache();
			// A null list fails here with NullReferenceException; an empty one throws before
			// observers are stopped or anything is loaded.
			if (AFinancialYears.Count == 0)
			{
				throw new Exception("TAccountsDBCache.OpenCache: Called with no financial years.");
			}

			// Observers stay stopped while the cache is active; CloseCache restarts them in its
			// finally block.
			GetAccountsManager().StopObservers();
			// Years load first because InitPeriods and InitBalances filter on
			// FFinancialYearsInCache.
			InitFinancialYears(AFinancialYears);
			InitPeriods();
			InitAccounts();
			InitBalances();
			InitAccountingObjects();
			InitAccountingObjectTypes();
			FActive = true;
		}

		public void CloseCache()
		{
			if (FActive)
			{
				// All write-backs run inside one transaction, committed when all are written and
				// rolled back when a write throws. The finally block restarts observers either way.
				AccountsManager.BeginTrans();
				try
				{
					// Cleared before writing, so a close that throws is not repeated by a later
					// CloseCache or Dispose.
					FActive = false;
					// Write order is years, periods, accounts, object types, objects, then
					// balances. Each list is nulled right after its write, so the property getters
					// return null once the cache is closed.
					WriteFinancialYears();
					FFinancialYears = null;
					WritePeriods();
					FPeriods = null;
					WriteAccounts();
					FAccounts = null;
					WriteAccountingObjectTypes();
					FAccountingObjectTypes = null;
					WriteAccountingObjects();
					FAccountingObjects = null;
					WriteBalances(FBalances);
					FBalances = null;
					FFinancialYearsInCache = null;
					FPeriodsInCache = null;
					AccountsManager.CommitTrans();
				}
				catch
				{
					AccountsManager.RollbackTrans();
					throw;
				}
				finally
				{
					GetAccountsManager().StartObservers();
				}
			}
		}

		public AccountsManagerInterfaceUnit.IBalance GetPeriodBalance(int APeriodUniqueId, int AAccountUniqueId, out AccountsManagerInterfaceUnit.IBalance FYBalance)
		{
			AccountsManagerInterfaceUnit.IBalance retval;
			// FPeriods holds all periods, so any known period id resolves; on a closed cache
			// FPeriods is null and this throws NullReferenceException.
			AccountsManagerInterfaceUnit.IPeriod Period = FPeriods.GetPeriodByUniqueId(APeriodUniqueId);
			// The year balance is keyed by account and the period's financial year, e.g. period 57
			// being period 3 of year 10 with account 200 looks up the balance for account 200 in
			// year 10.
			FYBalance = Balances.GetFinancialYearBalance(AAccountUniqueId, Period.FinancialYearUniqueId);
			if (FYBalance != null)
			{
				// The period balance is taken from the year balance by period number (3 in that
				// example) and stamped with the period's unique id (57).
				retval = AMBalanceUnit.TBalance.GetInstance(FYBalance).GetPeriodBalance(Period.PeriodNumber);
				AMBalanceUnit.TBalance.SetPeriodUniqueId(retval, APeriodUniqueId);
			}
			else
			{
				// No year balance, as for years outside the cache, gives null here and null in
				// FYBalance.
				retval = null;
			}

			return retval;
		}

		public bool FinancialYearCached(int UniqueId)
		{
			// Needs an open cache; after CloseCache the in-cache list is null and this throws
			// NullReferenceException. PeriodCached behaves the same.
			return FFinancialYearsInCache.GetFinancialYearByUniqueId(UniqueId) != null;
		}

		public bool PeriodCached(int UniqueId)
		{
			return FPeriodsInCache.GetPeriodByUniqueId(UniqueId) != null;
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
		{
			get
			{
				// Calls the delegate on each access.
				return GetAccountsManager();
			}
		}

		[Browsable(false)]
		public bool Active
		{
			get
			{
				return FActive;
			}
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IFinancialYearList FinancialYears
		{
			get
			{
				return FFinancialYears;
			}
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IPeriodList Periods
		{
			get
			{
				return FPeriods;
			}
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountList Accounts
		{
			get
			{
				return FAccounts;
			}
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IBalanceList Balances
		{
			get
			{
				return FBalances;
			}
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountingObjectList AccountingObjects
		{
			get
			{
				return FAccountingObjects;
			}
		}

		[Browsable(false)]
		public AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypes
		{
			get
			{
				return FAccountingObjectTypes;
			}
		}

		public void Free()
		{
			// This and the members below forward the Delphi object methods to TObjectHelper.
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaTAccountsDBCache Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTAccountsDBCache Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTAccountsDBCache Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTAccountsDBCache Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTAccountsDBCache Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTAccountsDBCache Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTAccountsDBCache Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
