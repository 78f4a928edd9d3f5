/*
 * Keeps a list of row accounts, sorted by account id, that mirrors the accounts of an accounts
 * manager, with one value per financial year taken from each account's balances. Changes reach it
 * through TAccountListObserverWrapper, which the manager calls and which forwards each account,
 * balance and financial-year event to the matching handler here. Each new row is also handed to
 * every registered interval set. Separate sorted lists hold rows reported as not connected or
 * connected more than once, and each change to them is announced to the list's own observers.
 * Per-account settings are read from and written to a stream as XML.
 */
namespace MainAccountListUnit
{
    using AccountRowIntervalUnit;
    using AccountRowManagerTypes;
    using AccountsManagerInterfaceUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MainAccountListXml;
    using RowAccountUnit;
    using SortedObjectListUnit;
    using System;
    using System.Runtime.InteropServices;

    public partial class TMainAccountList : IMainAccountList, IDisposable
    {
        /// <summary>
        /// Nesting depth of StopObservers calls not yet matched by StartObservers.
        /// </summary>
        internal int FUpdateCounter;
        /// <summary>
        /// Object registered with the accounts manager so that its notifications reach this list;
        /// SetAccountManager moves it from one manager to another.
        /// </summary>
        internal object FAccountListObserverWrapper;
        internal IAccountsManager FAccountsManager;
        internal int FNoOfYears;
        internal IFinancialYearList FFinancialYearList;
        /// <summary>
        /// All rows, kept sorted so that FindAccount by text id and the range walks in GetAccounts
        /// and GetAccountsByGroup can start from a binary search position.
        /// </summary>
        internal TSortedObjectList FRowAccountList;
        internal TSortedObjectList FNotConnectedList;
        internal TSortedObjectList FMultipleConnectedList;
        /// <summary>
        /// Holds TAllIntervals objects; each new row is offered to every one of them.
        /// </summary>
        internal TList FIntervalsList;
        internal IInterfaceList FObservers;
        protected internal bool Disposed_;

        /// <summary>
        /// Builds a row from an account and fills one value per financial year in
        /// FFinancialYearList order. A balance that cannot be fetched, because the call throws or
        /// returns null, leaves that year's value at 0.
        /// </summary>
        internal TRowAccount AddAccount([In] IAccount aAccount)
        {
            int Index;
            IBalance Balance;
            var Result = new TRowAccount(aAccount.AccountId, aAccount.GetUniqueId(), this);
            Result.Assign(aAccount);
            for (Index = 0; Index < FFinancialYearList.GetCount(); Index++)
            {
                try
                {
                    Balance = aAccount.GetFinancialYearBalance(FFinancialYearList.GetFinancialYear(Index).GetUniqueId());
                }
                catch (Exception)
                {
                    Balance = null;
                }
                if (Balance != null)
                    SetAccountBalance(Result, Balance, Index);
                else
                    Result.Values[Index] = 0;
            }
            // AddOrModify can swap Result for a row already in the list, so the interval sets and
            // the caller get the instance the list keeps.
            this.AddOrModify(ref Result);
            this.AddAccountToInterval(Result);
            return Result;
        }

        /// <summary>
        /// If a row with the same text id exists, its data is overwritten, the new row is freed and
        /// the reference is redirected to the existing row. Only a newly inserted row gets
        /// UpdateErrorState.
        /// </summary>
        internal void AddOrModify(ref TRowAccount aAccount)
        {
            TRowAccount old;
            old = FindAccount(aAccount.AccountId);
            if (old != null)
            {
                old.Assign(aAccount);
                aAccount.Free();
                aAccount = old;
            }
            else
            {
                FRowAccountList.Add(aAccount);
                aAccount.UpdateErrorState();
            }
        }

        /// <summary>
        /// Removes the row from the main sorted list only; a missing id does nothing.
        /// </summary>
        internal void Delete(string aAccountId)
        {
            TRowAccount Account;
            Account = FindAccount(aAccountId);
            if (Account != null)
                FRowAccountList.Remove(Account);
        }

        internal TRowAccount FindAccount([In] string AccountId)
        {
            TRowAccount Result;
            TRowAccount Account;
            int Index = 0;
            // A probe row carrying only the id, with unique id -1 and no owner, lets the sorted
            // list's binary search find the position of a matching row.
            Account = new TRowAccount(AccountId, -1, null);
            if (FRowAccountList.Search(Account, ref Index))
                Result = (TRowAccount)(FRowAccountList.get_Items(Index));
            else
                Result = null;
            // The probe is freed whether or not a match was found.
            Account.Free();
            return Result;
        }

        /// <summary>
        /// Looks a row up by the manager's numeric unique id with a linear scan, because the sorted
        /// search works on the text id. Returns the first match, or null.
        /// </summary>
        internal TRowAccount FindAccount([In] int AccountUniqueId)
        {
            TRowAccount Result;
            TRowAccount Temp;
            int Index;
            Result = null;
            Index = 0;
            while (Index <= FRowAccountList.Count - 1)
            {
                Temp = FRowAccountList.get_Items(Index) as TRowAccount;
                if (AccountUniqueId == Temp.AccountUniqueId)
                {
                    Result = (TRowAccount)(FRowAccountList.get_Items(Index));
                    break;
                }
                Index++;
            }
            return Result;
        }

        internal void AddAccountToInterval(TRowAccount Account)
        {
            int i;
            i = 0;
            while (i <= FIntervalsList.Count - 1)
            {
                var iter = this.FIntervalsList.get_Items(i) as TAllIntervals;
                iter.AddAccountToInterval(Account);
                i++;
            }
        }

        /// <summary>
        /// Unregisters the wrapper from the old manager before registering it with the new one, so
        /// only one manager sends events. All rows are then rebuilt, including when Value is null.
        /// </summary>
        internal void SetAccountManager([In] IAccountsManager Value)
        {
            if (FAccountsManager != null)
                FAccountsManager.UnregisterObserver(FAccountListObserverWrapper);
            FAccountsManager = Value;
            if (FAccountsManager != null)
                FAccountsManager.RegisterObserver(FAccountListObserverWrapper);
            this.UpdateAllAccounts();
        }

        /// <summary>
        /// Calls every observer in registration order. The update counter is not checked here, so
        /// observers are notified even between StopObservers and StartObservers.
        /// </summary>
        internal void DoNotify(TMainAccountListCommand Command)
        {
            int i;
            i = 0;
            while (i <= FObservers.GetCount() - 1)
            {
                IMainAccountListObserver iter = (IMainAccountListObserver)FObservers.Get(i);
                iter.MainAccountListNotify(Command);
                i++;
            }
        }

        /// <summary>
        /// An insert adds a row. A modify that changes the text id deletes the old row and adds a
        /// new one, then copies the old row's per-year values onto it. A modify with the same id
        /// only copies the account data, so values are kept.
        /// </summary>
        internal void AccountNotify(TAMNotifyEvent Command, IAccount aAccount, IAccount aOldAccount)
        {
            TRowAccount Target;
            TARMValues Tmp;
            switch (Command)
            {
                case TAMNotifyEvent.amneInsert:
                    this.AddAccount(aAccount);
                    break;
                case TAMNotifyEvent.amneModify:
                    if (String.Compare(aAccount.AccountId, aOldAccount.AccountId) != 0)
                    {
                        Target = this.FindAccount(aOldAccount.AccountId);
                        if (Target != null)
                            Tmp = new TARMValues(Target.Values);
                        else
                            Tmp = null;
                        try
                        {
                            this.Delete(aOldAccount.AccountId);
                            this.AddAccount(aAccount);
                            if (Tmp != null)
                            {
                                Target = this.FindAccount(aAccount.AccountId);
                                Target.Values.Assign(Tmp, -1);
                            }
                        }
                        finally
                        {
                            // The copy is freed even if adding the renamed account throws.
                            if (Tmp != null)
                                Tmp.Free();
                        }
                    }
                    else
                    {
                        Target = this.FindAccount(aAccount.AccountId);
                        if (Target != null)
                            Target.Assign(aAccount);
                    }
                    break;
                case TAMNotifyEvent.amneDelete:
                    this.Delete(aAccount.AccountId);
                    break;
            }
        }

        /// <summary>
        /// Ignores balances whose financial-year unique id is -1 and commands outside the insert to
        /// delete range. Otherwise every year position with that unique id is updated: a delete
        /// sets the value to 0, and an insert or modify reloads it from the balance.
        /// </summary>
        internal void BalanceNotify(TAMNotifyEvent Command, IBalance aBalance)
        {
            int Index;
            TRowAccount Account;
            if ((aBalance.GetFinancialYearUniqueId() != -1) && (Command >= TAMNotifyEvent.amneInsert) && (Command <= TAMNotifyEvent.amneDelete))
            {
                Account = this.FindAccount(aBalance.GetAccountUniqueId());
                if (Account != null)
                {
                    Index = 0;
                    while (Index <= FFinancialYearList.GetCount() - 1)
                    {
                        if (FFinancialYearList.GetFinancialYear(Index).GetUniqueId() == aBalance.GetFinancialYearUniqueId())
                        {
                            if (Command == TAMNotifyEvent.amneDelete)
                                Account.Values[Index] = 0;
                            else
                                this.SetAccountBalance(Account, aBalance, Index);
                        }
                        Index++;
                    }
                }
            }
        }

        /// <summary>
        /// The event's details are not used; any financial-year change rebuilds all rows.
        /// </summary>
        internal void FinancialYearNotify(TAMNotifyEvent Command, IFinancialYear aFinancialYear)
        {
            this.UpdateAllAccounts();
        }

        /// <summary>
        /// The last year also stores the opening balance in the slot after it, so Values has one
        /// more entry than there are years. For example, with 3 years, YearIndex 2 writes closing
        /// to Values[2] and opening to Values[3].
        /// </summary>
        internal void SetAccountBalance(TRowAccount Account, IBalance Balance, int YearIndex)
        {
            int i;
            if (YearIndex == (FFinancialYearList.GetCount() - 1))
            {
                Account.Values[YearIndex] = Balance.GetClosing();
                Account.Values[YearIndex + 1] = Balance.GetOpening();
            }
            else
                Account.Values[YearIndex] = Balance.GetClosing();
            i = 0;
            // Marks the row as having ledger entries when any period has a non-zero debit or
            // credit. The flag is only ever set here, never cleared.
            while (i <= Balance.GetPeriodCount() - 1)
            {
                if ((Balance.GetPeriod(i).GetLedgerEntriesDebit() != 0) || (Balance.GetPeriod(i).GetLedgerEntriesCredit() != 0))
                {
                    Account.LedgerExists = true;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Unregisters from the manager first, so no notification arrives while the lists are being
        /// freed. The Disposed_ flag makes a second call do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                {
                    this.SetAccountManager(null);
                    FAccountListObserverWrapper = null;
                    FObservers = null;
                    object TempObject_ = FIntervalsList; SysUtils.FreeAndNil(ref TempObject_); FIntervalsList = TempObject_ as TList;
                    object TempObject_1 = FRowAccountList; SysUtils.FreeAndNil(ref TempObject_1); FRowAccountList = TempObject_1 as TSortedObjectList;
                    object TempObject_2 = FMultipleConnectedList; SysUtils.FreeAndNil(ref TempObject_2); FMultipleConnectedList = TempObject_2 as TSortedObjectList;
                    object TempObject_3 = FNotConnectedList; SysUtils.FreeAndNil(ref TempObject_3); FNotConnectedList = TempObject_3 as TSortedObjectList;
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Each of these four methods does nothing once Dispose has freed the list, and otherwise
        /// announces the change after it is made.
        /// </summary>
        public void AddNotConnected(TRowAccount Account)
        {
            if (FNotConnectedList != null)
            {
                FNotConnectedList.Add(Account);
                DoNotify(TMainAccountListCommand.malcNotConnectedChanged);
            }
        }

        public void RemoveNotConnected(TRowAccount Account)
        {
            if (FNotConnectedList != null)
            {
                FNotConnectedList.Remove(Account);
                DoNotify(TMainAccountListCommand.malcNotConnectedChanged);
            }
        }

        public void AddMultipleConnected(TRowAccount Account)
        {
            if (FMultipleConnectedList != null)
            {
                FMultipleConnectedList.Add(Account);
                DoNotify(TMainAccountListCommand.malcMultipleConnectedChanged);
            }
        }

        public void RemoveMultipleConnected(TRowAccount Account)
        {
            if (FMultipleConnectedList != null)
            {
                FMultipleConnectedList.Remove(Account);
                DoNotify(TMainAccountListCommand.malcMultipleConnectedChanged);
            }
        }

        public int GetNoOfYears()
        {
            return FNoOfYears;
        }

        /// <summary>
        /// Asks the manager for years beginning from StartDate and ending up to EndDate, and
        /// requires exactly one match. Zero or several matches, or a match that is not in
        /// FFinancialYearList, throw. The result is a position in FFinancialYearList, not a unique
        /// id.
        /// </summary>
        public int GetFinancialYearIndex([TDate] TDateTime StartDate, [TDate] TDateTime EndDate)
        {
            int Result;
            int Index;
            IFinancialYearQuery YearQuery;
            IFinancialYearList YearList;
            Result = -1;
            YearQuery = FAccountsManager.NewFinancialYearQuery();
            YearQuery.SetBeginDateAsFrom(StartDate);
            YearQuery.SetEndDateUpTo(EndDate);
            YearList = FAccountsManager.GetFinancialYearList(YearQuery);
            if (YearList.GetCount() == 1)
            {
                Index = 0;
                while (Index <= FFinancialYearList.GetCount() - 1)
                {
                    if (FFinancialYearList.GetFinancialYear(Index).GetUniqueId() == YearList.GetFinancialYear(0).GetUniqueId())
                    {
                        Result = Index;
                        break;
                    }
                    Index++;
                }
            }
            if (Result == -1)
                throw new Exception("TMainAccountList.GetFinancialYearIndex: The financial year does not exist in the account row manager.");
            return Result;
        }

        /// <summary>
        /// Returns rows whose id lies between the start and stop ids, comparing with AnsiCompareStr
        /// and keeping only ids of the same length. For example, with start 3000 and stop 3999, the
        /// id 35 sorts inside the range but is skipped because its length is 2, not 4. The caller
        /// owns the returned TList.
        /// </summary>
        public TList GetAccounts(string aStartId, string aStopId)
        {
            int IdLen;
            TList List;
            TRowAccount TmpRow;
            int Pos = 0;
            IdLen = (aStartId != null ? aStartId.Length : 0);
            // A null id counts as length 0, so null and an empty string may be mixed.
            if (IdLen != (aStopId != null ? aStopId.Length : 0))
                throw new Exception("TAccountList.GetAccounts must be called with same length on StartId and StopId. " + aStartId + "," + aStopId);
            List = new TList();
            TmpRow = new TRowAccount(aStartId, -1, null);
            // Search sets Pos to the match or to the insertion point, so the walk starts at the
            // first id not below the start id even when that id is absent.
            FRowAccountList.Search(TmpRow, ref Pos);
            while ((Pos < FRowAccountList.Count) && (SysUtils.AnsiCompareStr((FRowAccountList.get_Items(Pos) as TRowAccount).AccountId, aStopId) <= 0))
            {
                if (((FRowAccountList.get_Items(Pos) as TRowAccount).AccountId != null ? (FRowAccountList.get_Items(Pos) as TRowAccount).AccountId.Length : 0) == IdLen)
                    List.Add(FRowAccountList.get_Items(Pos));
                Pos++;
            }
            TmpRow.Free();
            return List;
        }

        /// <summary>
        /// Starts at the binary-search position of aGroup and collects rows until the first id that
        /// does not begin with aGroup. This works because sorting keeps all ids with that prefix
        /// together.
        /// </summary>
        public TList GetAccountsByGroup(string aGroup)
        {
            TList List;
            TRowAccount TmpRow;
            int Pos = 0;
            List = new TList();
            TmpRow = new TRowAccount(aGroup, -1, null);
            FRowAccountList.Search(TmpRow, ref Pos);
            while ((Pos < FRowAccountList.Count) && (SysUtils.AnsiPos(aGroup, (FRowAccountList.get_Items(Pos) as TRowAccount).AccountId) == 1))
            {
                List.Add(FRowAccountList.get_Items(Pos));
                Pos++;
            }
            TmpRow.Free();
            return List;
        }

        public TSortedObjectList GetNotConnected()
        {
            return FNotConnectedList;
        }

        public TSortedObjectList GetMultipleConnected()
        {
            return FMultipleConnectedList;
        }

        /// <summary>
        /// Applies stored settings only to rows whose id is currently in the list; entries for
        /// unknown ids are skipped.
        /// </summary>
        public void ReadSettings(TStream Stream)
        {
            IXMLMainAccountListType List;
            int i;
            TRowAccount Account;
            List = MainAccountListXml.Units.MainAccountListXml.LoadMainAccountList(Stream);
            i = 0;
            while (i <= List.Accounts.GetCount() - 1)
            {
                Account = this.FindAccount(List.Accounts[i].Id);
                if (Account != null)
                    Account.ReadSettings(List.Accounts[i]);
                i++;
            }
        }

        /// <summary>
        /// Each row writes its own entry into the XML account list, in sorted id order, before the
        /// whole document is saved to the stream.
        /// </summary>
        public void WriteSettings(TStream Stream)
        {
            IXMLMainAccountListType List;
            int i;
            List = MainAccountListXml.Units.MainAccountListXml.NewMainAccountList();
            List.XmlVersion = "1.0";
            i = 0;
            while (i <= FRowAccountList.Count - 1)
            {
                ((TRowAccount)FRowAccountList.get_Items(i)).WriteSettings(List.Accounts);
                i++;
            }
            List.GetOwnerDocument().SaveToStream(Stream);
            List = null;
        }

        public void AddIntervals(TAllIntervals aAllIntervals)
        {
            FIntervalsList.Add(aAllIntervals);
        }

        public void RemoveIntervals(TAllIntervals aAllIntervals)
        {
            FIntervalsList.Remove(aAllIntervals);
        }

        public void AddObserver(IMainAccountListObserver Observer)
        {
            FObservers.Add(Observer);
        }

        public void RemoveObserver(IMainAccountListObserver Observer)
        {
            FObservers.Remove(Observer);
        }

        /// <summary>
        /// Every call sends BeginUpdate, nested calls included, and raises the depth by one.
        /// </summary>
        public void StopObservers()
        {
            DoNotify(TMainAccountListCommand.malcBeginUpdate);
            FUpdateCounter++;
        }

        /// <summary>
        /// Calls beyond the matching StopObservers count are ignored and send no EndUpdate.
        /// </summary>
        public void StartObservers()
        {
            if (FUpdateCounter > 0)
            {
                FUpdateCounter--;
                DoNotify(TMainAccountListCommand.malcEndUpdate);
            }
        }

        /// <summary>
        /// Reads ledger entries from the account's balance in the most recent financial year only.
        /// Returns 0 when the account is unknown, when there is no year, or when the query does not
        /// yield exactly one balance.
        /// </summary>
        public Currency LedgerEntriesForAccount(string AccountId)
        {
            Currency Result;
            IAccount account;
            IFinancialYearList FYearList;
            IBalanceQuery query;
            IBalanceList list;
            IBalance balance;
            Result = 0;
            account = FAccountsManager.GetAccount(AccountId);
            FYearList = FAccountsManager.GetLastXFinancialYearList(1);
            if ((account != null) && (FYearList.GetCount() > 0))
            {
                query = FAccountsManager.NewBalanceQuery();
                query.SetFinancialYearUniqueId(FYearList.GetFinancialYear(0).GetUniqueId());
                query.SetAccountUniqueId(account.GetUniqueId());
                list = FAccountsManager.GetBalanceList(query);
                if ((list != null) && (list.GetCount() == 1))
                {
                    balance = list.GetBalance(0);
                    Result = balance.GetLedgerEntries();
                }
            }
            return Result;
        }
    }

    /// <summary>
    /// Orders rows by text id with AnsiCompareStr, which is case-sensitive.
    /// </summary>
    class TMainAccountCompare
    {
        public static int MainAccountListCompare(object Item1, object Item2)
        {
            return SysUtils.AnsiCompareStr((Item1 as TRowAccount).AccountId, (Item2 as TRowAccount).AccountId);
        }
    }

    /// <summary>
    /// Implements the accounts manager's notification interfaces and forwards each event to the
    /// TMainAccountList it was created for. The explicit interface methods only call the internal
    /// ones.
    /// </summary>
    public class TAccountListObserverWrapper : IAccountNotify, IBalanceNotify, IFinancialYearNotify, IAccountsManagerNotify, IDisposable
    {
        internal TMainAccountList FMainAccountList;
        protected internal bool Disposed_;

        internal void AccountNotify(TAMNotifyEvent Command, IAccount aAccount, IAccount aOldAccount)
        {
            FMainAccountList.AccountNotify(Command, aAccount, aOldAccount);
        }

        void IAccountNotify.AccountNotify(TAMNotifyEvent Command, IAccount aAccount, IAccount aOldAccount)
        {
            this.AccountNotify(Command, aAccount, aOldAccount);
        }

        /// <summary>
        /// The old balance is dropped; the list only needs the new state.
        /// </summary>
        internal void BalanceNotify(TAMNotifyEvent Command, IBalance aBalance, IBalance aOldBalance)
        {
            FMainAccountList.BalanceNotify(Command, aBalance);
        }

        void IBalanceNotify.BalanceNotify(TAMNotifyEvent Command, IBalance aBalance, IBalance aOldBalance)
        {
            this.BalanceNotify(Command, aBalance, aOldBalance);
        }

        internal void FinancialYearNotify(TAMNotifyEvent Command, IFinancialYear aFinancialYear)
        {
            FMainAccountList.FinancialYearNotify(Command, aFinancialYear);
        }

        void IFinancialYearNotify.FinancialYearNotify(TAMNotifyEvent Command, IFinancialYear aFinancialYear)
        {
            this.FinancialYearNotify(Command, aFinancialYear);
        }

        internal void AccountsManagerNotify(TAMGlobalNotify Command, IAccountsManager aAccountsManager)
        {
            // When the accounts manager starts its observers again after changes it did not tell
            // them of one by one (an import, the file read back), all rows are rebuilt.
            if (Command == TAMGlobalNotify.amGmUndo)
                FMainAccountList.UpdateAllAccounts();
        }

        void IAccountsManagerNotify.AccountsManagerNotify(TAMGlobalNotify Command, IAccountsManager aAccountsManager)
        {
            this.AccountsManagerNotify(Command, aAccountsManager);
        }

        /// <summary>
        /// Only sets the flag; the wrapper holds nothing it must release.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The list passed in must outlive the wrapper's registration, because each forwarded event
        /// uses it directly.
        /// </summary>
        public TAccountListObserverWrapper(TMainAccountList aMainAccountList) : base()
        {
            FMainAccountList = aMainAccountList;
        }
    }

}
