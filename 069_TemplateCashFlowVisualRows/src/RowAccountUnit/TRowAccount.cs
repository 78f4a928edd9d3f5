/*
 * Represents one account that row account lists can include, tracking which lists hold it. It
 * reports itself to its main account list as not connected when no list holds it, or as multiple
 * connected when more than one does. AddOwner and RemoveOwner re-evaluate these error
 * registrations after changing the owner list, while RemoveObseleteOwners drops group-interval
 * memberships that a more specific interval supersedes. Changes of name, validation flag or
 * ownership go to data observers, and value changes go to value observers. Dispose detaches the
 * account from every remaining owner list before it frees its values and observer lists.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AccountIntervalUnit;
using AccountsManagerInterfaceUnit;
using AccountRowManagerTypes;
using Borland.Delphi;
using Borland.Vcl;
using MainAccountListUnit;
using MainAccountListXml;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace RowAccountUnit
{
    [TUnitName("RowAccountUnit")]
    public class TRowAccount : TBaseRowAccount, IDisposable
    {
        #region Properties
        // Related to the AcctountListManager
        internal Object FOwner;

        // list with record types which refer to this account
        internal Borland.Vcl.TList FOwners;
        /// <summary>
        /// Set at the start of Dispose and never cleared, so Destroying reports that teardown has
        /// begun.
        /// </summary>
        internal bool FDestroying;

        /// <summary>
        /// Created empty by the constructor, with its OnValuesChanged routed to FValueObservers.
        /// </summary>
        internal TARMValues FValues;
        internal TValueChangedObserverList FValueObservers;
        internal TChangedObserverList FDataObservers;

        /// <summary>The Id of an Account. Default is empty</summary>
        internal String FAccountId;
        internal int FAccountUniqueId;
        /// <summary>The name of an Account. Default is empty</summary>
        internal String FAccountName;

        /// <summary>
        /// Starts true, and WriteSettings persists only accounts where it has been turned off.
        /// </summary>
        internal bool FErrorValidation;
        internal bool FLedgerExist;
        /// <summary>
        /// Guards Dispose so that a second call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>The Id of an Account. Default is empty</summary>
        [Browsable(false)]
        public String AccountId { get { return FAccountId; } }

        [Browsable(false)]
        public int AccountUniqueId { get { return FAccountUniqueId; } }

        /// <summary>The name of an Account. Default is empty</summary>
        [Browsable(false)]
        public String AccountName { get { return FAccountName; } set { SetAccountName(value); } }

        [Browsable(false)]
        public TARMValues Values { get { return FValues; } }
        [Browsable(false)]
        public int MaxYears { get { return (GetMaxYears()); } }
        [Browsable(false)]
        public bool ErrorValidation { get { return (FErrorValidation); } set { SetErrorValidation(value); } }

        [Browsable(false)]
        public bool Destroying { get { return (FDestroying); } }

        [Browsable(false)]
        public bool LedgerExists { get { return (FLedgerExist); } set => FLedgerExist = value; }
        #endregion

        #region methods
        internal int GetMaxYears()
        {
            {
                return FValues.MaxYears;
            }
        }

        /// <summary>
        /// Creates the owner list on first use, so callers never see null; code that reads FOwners
        /// directly must still handle null.
        /// </summary>
        internal TList GetOwners()
        {
            if (FOwners==null) FOwners = new TList();
            return FOwners;
        }

        /// <summary>
        /// Hooked to FValues.OnValuesChanged in the constructor, it forwards the old and new values
        /// to value observers with this account as sender.
        /// </summary>
        internal void ValuesChanged([In] TARMValues OldValues, [In] TARMValues NewValues)
        {
            FValueObservers.NotifyObservers(this, OldValues, NewValues, null);
        }

        internal void SetAccountName([In] String Value)
        {
            // Uses an ordinal comparison, and observers are notified only when the name actually
            // changes.
            if (0 != System.String.CompareOrdinal(FAccountName, Value))
            {
                FAccountName = Value;
                FDataObservers.NotifyObservers(TChangedCommand.ccChanged, this, null);
            }
        }

        /// <summary>
        /// Does nothing without an owning main list; otherwise it adds or removes this account in
        /// that list's not-connected registration.
        /// </summary>
        internal void SetNotConnectedError(bool NotConnected)
        {
            if (FOwner != null)
                if (NotConnected) ((MainAccountListUnit.TMainAccountList)FOwner).AddNotConnected(this);
                else ((MainAccountListUnit.TMainAccountList)FOwner).RemoveNotConnected(this);
        }

        internal void SetMultipleConnectedError(bool MultipleConnected)
        {
            if (FOwner != null)
                if (MultipleConnected) ((MainAccountListUnit.TMainAccountList)FOwner).AddMultipleConnected(this);
                else ((MainAccountListUnit.TMainAccountList)FOwner).RemoveMultipleConnected(this);
        }

        /// <summary>
        /// Unlike SetAccountName, this notifies observers even when the value is unchanged, after
        /// re-evaluating the error registrations.
        /// </summary>
        internal void SetErrorValidation([In] bool Value)
        {
            FErrorValidation = Value;
            UpdateErrorState();
            FDataObservers.NotifyObservers(TChangedCommand.ccChanged, this, null);
        }

        /// <summary>
        /// The account starts with no values, no owner lists and error validation on. aOwner is the
        /// main account list that receives the error registrations.
        /// </summary>
        public TRowAccount(string aAccountId, int aAccountUniqueId, Object aOwner)
        {
            FOwner = aOwner;
            FAccountId = aAccountId;
            FAccountUniqueId = aAccountUniqueId;
            FValues = new TARMValues(new Currency[0]);
            FValues.OnValuesChanged = ValuesChanged;
            FValueObservers = new TValueChangedObserverList();
            FDataObservers = new TChangedObserverList();
            FErrorValidation = true;
        }

        /// <summary>
        /// Order matters here. The account is taken out of every owner list before FOwners is
        /// freed, then the error registrations are cleared and observers hear ccRemoved, and only
        /// then are the values and observer lists freed. The while loop deletes from the end and
        /// ends only as each Delete shrinks FOwners.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FDestroying = true;
                // an application can forget to remove account from owners
                if (FOwners != null)
                {
                    while (FOwners.Count > 0) (FOwners[FOwners.Count - 1] as TRowAccountList).Delete(this);
                    // FreeAndNil takes an object variable, so FOwners goes through a temporary and
                    // is read back as null.
                    object __tempVar11 = FOwners;
                    SysUtils.FreeAndNil(ref __tempVar11);
                    FOwners = (__tempVar11 as Borland.Vcl.TList);
                    // Clears both error registrations so a destroyed account stays listed in
                    // neither; this runs only when an owner list was ever created.
                    SetNotConnectedError(false);
                    SetMultipleConnectedError(false);
                }
                FDataObservers.NotifyObservers(TChangedCommand.ccRemoved, this, null);
                FValues.Free();
                FValueObservers.Free();
                FDataObservers.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Setting FErrorValidation directly turns validation back on without notifying data
        /// observers. UpdateErrorState then registers the account as multiple connected once a
        /// second owner is added.
        /// </summary>
        public void AddOwner(TRowAccountList aOwner)
        {
            GetOwners().Add(aOwner);
            FErrorValidation = true;
            UpdateErrorState();
        }

        /// <summary>
        /// Moves this account from aOldOwner's item list to aNewOwner's and swaps the owner entry,
        /// adding on the new side only if not already present, so repeating the call leaves no
        /// duplicates. Observers get ccChanged with both owners in the notify data, which is freed
        /// right after, so observers must not keep it. The error registrations are not re-evaluated
        /// here.
        /// </summary>
        public void ChangeOwner(TRowAccountList aOldOwner, TRowAccountList aNewOwner)
        {
            aOldOwner.FList.Remove(this);
            GetOwners().Remove(aOldOwner);
            if (GetOwners().IndexOf(aNewOwner) == -1)
                GetOwners().Add(aNewOwner);
            if (aNewOwner.FList.IndexOf(this) == -1)
                aNewOwner.FList.Add(this);
            TRowAccountNotifyData notifydata = new TRowAccountNotifyData();
            notifydata.FOldOwner = aOldOwner;
            notifydata.FNewOwner = aNewOwner;
            FDataObservers.NotifyObservers(TChangedCommand.ccChanged, this, notifydata);
            notifydata.Free();
        }

        public void RemoveOwner(TRowAccountList aOwner)
        {
            GetOwners().Remove(aOwner);
            UpdateErrorState();
        }

        /// <summary>
        /// Zero owners means not connected, more than one means multiple connected, and exactly one
        /// clears both. For example, two owners register the account as multiple connected and
        /// remove any not-connected entry.
        /// </summary>
        public void UpdateErrorState()
        {
            SetNotConnectedError(GetOwners().Count == 0);
            SetMultipleConnectedError(GetOwners().Count > 1);
        }

        public void ReadSettings(IXMLAccountType XMLAccount)
        {
            {
                ErrorValidation = XMLAccount.ErrorValidation;
            }
        }

        /// <summary>
        /// Only accounts whose validation is off are written, because an account without an entry
        /// keeps the constructor's default of true.
        /// </summary>
        public void WriteSettings(IXMLAccountsType XMLAccounts)
        {
            if (!FErrorValidation) {
                IXMLAccountType XMLAccount = XMLAccounts.Add();
                XMLAccount.Id = FAccountId;
                XMLAccount.ErrorValidation = FErrorValidation;
            };
        }

        public void AddObserver([In] TValueChangedNotification Observer)
        {
            FValueObservers.AddObserver(Observer);
        }

        public void RemoveObserver([In] TValueChangedNotification Observer)
        {
            FValueObservers.RemoveObserver(Observer);
        }

        public void AddObserver([In] TChangedNotification Observer)
        {
            FDataObservers.AddObserver(Observer);
        }

        public void RemoveObserver([In] TChangedNotification Observer)
        {
            FDataObservers.RemoveObserver(Observer);
        }

        /// <summary>
        /// Returns false when the owner list was never created as well as when it is empty, and
        /// unlike GetOwners it does not create the list.
        /// </summary>
        public bool HasOwners()
        {
            {
                object __tempVar10;
                if ((FOwners == null) || (FOwners.Count == 0))
                    __tempVar10 = 0;
                else
                    __tempVar10 = 1;
                return Convert.ToBoolean(__tempVar10);
            }
        }

        /// <summary>
        /// Walks the owner lists whose Kind matches Interval from the end, since Delete can shrink
        /// FOwners. An exact Interval removes this account from every matching group-interval list.
        /// A group Interval removes it from group lists with a shorter IdLength, keeps equal ones,
        /// and returns false when an exact list or a longer group list already holds the account.
        /// For an Interval with IdLength 4, an owner of length 2 is deleted and one of length 6
        /// makes the result false.
        /// </summary>
        public bool RemoveObseleteOwners(TCustomIntervalInfo Interval)
        {
            {
                bool Result = true;
                int I;
                TRowAccountList AccountList;
                bool IntervalInterval;
                if (FOwners != null)
                {
                    IntervalInterval = Interval is TIntervalInfo;
                    I = FOwners.Count - 1;
                    if (I >= 0)
                        do
                        {
                            AccountList = (FOwners[I] as TRowAccountList);
                            if (AccountList.Owner.Kind == Interval.Kind)
                                if (IntervalInterval)
                                {
                                    if (AccountList.Owner is TGroupIntervalInfo)
                                        AccountList.Delete(this);
                                }
                                else
                                if (AccountList.Owner is TIntervalInfo) {
                                    Result =false;
                                }
                                else
                                if (((TGroupIntervalInfo)(object)AccountList.Owner).IdLength < ((TGroupIntervalInfo)(object)Interval).IdLength)
                                        AccountList.Delete(this);
                                        else if (((TGroupIntervalInfo)(object)AccountList.Owner).IdLength > ((TGroupIntervalInfo)(object)Interval).IdLength) {
                                        // Interval must be removed but blocked by this.TRowAccountList
                                        Result = false;
                                }
                            I--;
                        } while (I != -1);
                }
                return Result;
            }
        }

        /// <summary>
        /// Copies the owning main list, the values, and the name through the setter so observers
        /// hear a change. The owner lists, id and validation flag are not copied.
        /// </summary>
        public void Assign(TRowAccount Source)
        {
            FOwner = Source.FOwner;
            AccountName = Source.AccountName;
            FValues.Assign(Source.FValues, -1);
        }

        /// <summary>
        /// Takes only the name from the interface account.
        /// </summary>
        public void Assign(IAccount Source)
        {
            AccountName = Source.GetAccountName();
        }
        #endregion
    } // TRowAccount
} // RowAccountUnit
