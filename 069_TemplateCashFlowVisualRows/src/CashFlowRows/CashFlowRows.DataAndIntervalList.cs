/*
 * Keeps the data behind the different kinds of cash-flow rows, and links change rows to the
 * accounts their intervals cover. Header and header-sum data add nothing to TCFData. Manual-entry
 * data owns a value set and tells row observers when it changes. Change data owns four interval
 * lists and a sign flag; GetAccountValue uses them to fold one account's value columns into the
 * row's two columns. Each interval added to or removed from a list is reported to the row's
 * TCashFlowRowManager. The manager resolves the interval to accounts from the main account list,
 * records it in FAllIntervals, and passes the list's begin/end-update commands on to its own
 * update calls.
 */
using System;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using System.ComponentModel;
using CashFlowRows.Units;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Borland.Vcl.Units;

namespace CashFlowRows
{
    [TUnitNameAttribute("CashFlowRows")]
    public class TCFHeaderData : TCFData
    {
        /// <summary>
        /// Makes the CashFlowRows unit's class constructor run before this type is first used;
        /// every class here has the same static constructor.
        /// </summary>
        static TCFHeaderData()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
        }
        public TCFHeaderData(CustomDataRows.TCustomDataRow aRow)
            : base(aRow)
        {
        }
    }

    [TUnitNameAttribute("CashFlowRows")]
    public class TCFHeaderSumData : TCFData
    {
        static TCFHeaderSumData()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
        }
        public TCFHeaderSumData(CustomDataRows.TCustomDataRow aRow)
            : base(aRow)
        {
        }
    }

    /// <summary>
    /// Unlike the other row data, it keeps its own value set, edited through Values and stored
    /// under a "v" child node.
    /// </summary>
    [TUnitNameAttribute("CashFlowRows")]
    public class TCFManualEntryData : TCFData, IDisposable
    {
        internal AccountRowManagerTypes.TARMValues FValues;
        protected internal bool Disposed_;

        static TCFManualEntryData()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
        }

        /// <summary>
        /// Ignores the old and new values; any change is reported as ccChanged for the whole row.
        /// </summary>
        internal void OnValuesChanged([In] AccountRowManagerTypes.TARMValues OldValues, [In] AccountRowManagerTypes.TARMValues NewValues)
        {
            FRow.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChanged, FRow);
        }

        public TCFManualEntryData(CustomDataRows.TCustomDataRow aRow)
            : base(aRow)
        {
            FValues = new AccountRowManagerTypes.TARMValues();
            // Because the hook is set here, edits made later through Values reach the row's
            // observers without the caller notifying them.
            FValues.OnValuesChanged = OnValuesChanged;
        }

        /// <summary>
        /// The Disposed_ flag makes a second call do nothing. FreeAndNil takes an object ref, so
        /// the field goes through a local and the null result is cast back into FValues.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object @as = FValues;
                SysUtils.FreeAndNil(ref @as);
                FValues = @as as AccountRowManagerTypes.TARMValues;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Passes the stored set to aValues.AddValues instead of returning it, so the caller's set
        /// gets this row's entered values.
        /// </summary>
        public override void GetValues(AccountRowManagerTypes.TARMValues aValues)
        {
            aValues.AddValues(FValues);
        }

        public override void Read([In] Borland.Vcl.IXMLNode Node)
        {
            // Reads from the "v" child that Write creates, so both methods must use the same tag.
            Borland.Vcl.IXMLNode @as = Node.GetChildNodes().FindNode("v");
            FValues.Read(@as);
        }

        public override void Write([In] Borland.Vcl.IXMLNode Node)
        {
            Borland.Vcl.IXMLNode @as = Node.AddChild("v", -1);
            FValues.Write(@as);
        }

        [Browsable(false)]
        public AccountRowManagerTypes.TARMValues Values { get { return FValues; } }
    }

    [TUnitNameAttribute("CashFlowRows")]
    public partial class TCFChangeData : TCFData, IDisposable
    {
        /// <summary>
        /// These four lists are created with this object as owner, so intervals added to any of
        /// them are reported to the row manager.
        /// </summary>
        internal TCashFlowIntervalInfoList FClosingThisYear;
        internal TCashFlowIntervalInfoList FOpeningThisYear;
        internal TCashFlowIntervalInfoList FClosingLastYear;
        internal TCashFlowIntervalInfoList FOpeningLastYear;
        /// <summary>
        /// When true, GetAccountValue negates its result. It is stored as the "s" child node.
        /// </summary>
        internal bool FChangeSign;
        protected internal bool Disposed_;

        /// <summary>
        /// Observers are notified only when the value really changes, and the command sent is
        /// ccChildAdded.
        /// </summary>
        internal void SetChangeSign([In] bool Value)
        {
            if (FChangeSign != Value)
            {
                FChangeSign = Value;
                FRow.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, FRow);
            }
        }

        /// <summary>
        /// All four getters ignore COA and return the same list for every key. Because they are
        /// virtual, an override can choose a list per COA.
        /// </summary>
        protected internal virtual AccountIntervalUnit.TIntervalInfoList GetClosingLastYear([In] string COA)
        {
            return FClosingLastYear;
        }

        protected internal virtual AccountIntervalUnit.TIntervalInfoList GetClosingThisYear([In] string COA)
        {
            return FClosingThisYear;
        }

        protected internal virtual AccountIntervalUnit.TIntervalInfoList GetOpeningLastYear([In] string COA)
        {
            return FOpeningLastYear;
        }

        protected internal virtual AccountIntervalUnit.TIntervalInfoList GetOpeningThisYear([In] string COA)
        {
            return FOpeningThisYear;
        }

        public TCFChangeData(CustomDataRows.TCustomDataRow aRow)
            : base(aRow)
        {
            FClosingThisYear = new TCashFlowIntervalInfoList(this);
            FOpeningThisYear = new TCashFlowIntervalInfoList(this);
            FClosingLastYear = new TCashFlowIntervalInfoList(this);
            FOpeningLastYear = new TCashFlowIntervalInfoList(this);
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object @as = FClosingThisYear;
                SysUtils.FreeAndNil(ref @as);
                FClosingThisYear = @as as TCashFlowIntervalInfoList;
                object by = FOpeningThisYear;
                SysUtils.FreeAndNil(ref by);
                FOpeningThisYear = by as TCashFlowIntervalInfoList;
                object @do = FClosingLastYear;
                SysUtils.FreeAndNil(ref @do);
                FClosingLastYear = @do as TCashFlowIntervalInfoList;
                object @if = FOpeningLastYear;
                SysUtils.FreeAndNil(ref @if);
                FOpeningLastYear = @if as TCashFlowIntervalInfoList;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The interval lists are read only when the owning row is a TCashFlowRow. The sign is read
        /// for every row. The tags cty, oty, cly, oly and s must match Write.
        /// </summary>
        public override void Read([In] Borland.Vcl.IXMLNode Node)
        {
            base.Read(Node);
            if (FRow is TCashFlowRow)
            {
                FClosingThisYear.Read(Node.GetChildNodes().GetNode("cty"));
                FOpeningThisYear.Read(Node.GetChildNodes().GetNode("oty"));
                FClosingLastYear.Read(Node.GetChildNodes().GetNode("cly"));
                FOpeningLastYear.Read(Node.GetChildNodes().GetNode("oly"));
            }
            FChangeSign = Convert.ToBoolean(Node.GetChildNodes().GetNode('s').GetNodeValue());
        }

        /// <summary>
        /// Mirrors Read: interval lists are written only for TCashFlowRow owners, and the sign is
        /// always stored in "s".
        /// </summary>
        public override void Write([In] Borland.Vcl.IXMLNode Node)
        {
            base.Write(Node);
            if (FRow is TCashFlowRow)
            {
                FClosingThisYear.Write(Node.AddChild("cty", -1));
                FOpeningThisYear.Write(Node.AddChild("oty", -1));
                FClosingLastYear.Write(Node.AddChild("cly", -1));
                FOpeningLastYear.Write(Node.AddChild("oly", -1));
            }
            Node.GetChildNodes().GetNode('s').SetNodeValue(FChangeSign);
        }

        public override void GetAccounts([In] TObjectList aAccountProxyList)
        {
            FClosingThisYear.GetAccounts(aAccountProxyList);
            FOpeningThisYear.GetAccounts(aAccountProxyList);
            FClosingLastYear.GetAccounts(aAccountProxyList);
            FOpeningLastYear.GetAccounts(aAccountProxyList);
        }

        /// <summary>
        /// Column 0 of NewValues takes this year's part and column 1 last year's. Example: with
        /// AccountValues [120, 100, 90] and the account in all four lists, NewValues goes from [0,
        /// 0] to [-120+100, -100+90] = [-20, -10]. With ChangeSign set, it ends as [20, 10].
        /// </summary>
        public override void GetAccountValue([In] string AccountId, AccountRowManagerTypes.TARMValues AccountValues, AccountRowManagerTypes.TARMValues NewValues)
        {
            if (FClosingThisYear.ContainsAccount(AccountId, true))
                NewValues[0] = NewValues[0] - AccountValues[0];
            if (FOpeningThisYear.ContainsAccount(AccountId, true))
                NewValues[0] = NewValues[0] + AccountValues[1];
            if (FClosingLastYear.ContainsAccount(AccountId, true))
                NewValues[1] = NewValues[1] - AccountValues[1];
            if (FOpeningLastYear.ContainsAccount(AccountId, true))
                NewValues[1] = NewValues[1] + AccountValues[2];
            // This flips every value in NewValues; the callers pass it cleared for each account, so
            // only this account's part is negated.
            if (ChangeSign)
                NewValues.ChangeSign();
        }

        public override void RemoveAccountIntervals(AccountRowIntervalUnit.TRowAccountInterval AccountInterval)
        {
            base.RemoveAccountIntervals(AccountInterval);
        }

        /// <summary>
        /// Only the closing-this-year list is reached through the indexer. The other three go
        /// through the get_ methods. All four pass through the virtual getters.
        /// </summary>
        [IndexerName("ClosingThisYear")]
        [Browsable(false)]
        public AccountIntervalUnit.TIntervalInfoList this[[In] string COA] { get { return GetClosingThisYear(COA); } }

        [SpecialName]
        public AccountIntervalUnit.TIntervalInfoList get_OpeningThisYear([In] string COA)
        {
            return GetOpeningThisYear(COA);
        }

        [SpecialName]
        public AccountIntervalUnit.TIntervalInfoList get_ClosingLastYear([In] string COA)
        {
            return GetClosingLastYear(COA);
        }

        [SpecialName]
        public AccountIntervalUnit.TIntervalInfoList get_OpeningLastYear([In] string COA)
        {
            return GetOpeningLastYear(COA);
        }

        [Browsable(false)]
        public bool ChangeSign { get { return FChangeSign; } set { SetChangeSign(value); } }

        static TCFChangeData()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
        }
    }

    [TUnitNameAttribute("CashFlowRows")]
    public class TCashFlowIntervalInfoList : AccountIntervalUnit.TIntervalInfoList
    {
        /// <summary>
        /// Runs only when the owner was resolved in the constructor. It requires the owner row to
        /// be a TCashFlowRow whose RowManager is a TCashFlowRowManager; otherwise the casts throw.
        /// </summary>
        internal void _IntervalAdded(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo, bool Quiet)
        {
            if (FOwner != null)
                ((TCashFlowRowManager)(object)Owner.FRow.RowManager).AddInterval(aIntervalInfo, ((TCashFlowRow)(object)Owner.FRow), false);
        }

        /// <summary>
        /// Passes Quiet as false, so RemoveInterval hands the interval's accounts back to
        /// FAllIntervals before clearing them.
        /// </summary>
        internal void _IntervalRemoved(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo, bool Quiet)
        {
            if (FOwner != null)
                ((TCashFlowRowManager)(object)Owner.FRow.RowManager).RemoveInterval(aIntervalInfo, false);
        }

        /// <summary>
        /// Every item is cast to TCashFlowIntervalInfo. The accounts are appended to the caller's
        /// list in interval order.
        /// </summary>
        internal void GetAccounts([In] TObjectList aAccountProxyList)
        {
            int intervalCount = Count;
            for (int index = 0; index < intervalCount; ++index)
                ((TCashFlowIntervalInfo)this[index]).GetAccounts(aAccountProxyList);
        }

        /// <summary>
        /// Gets the object behind the owner interface. Callers test FOwner for null first, as
        /// _IntervalAdded does.
        /// </summary>
        internal TCFData GetOwner()
        {
            return (TCFData)FOwner.GetInstance();
        }

        /// <summary>
        /// If aOwner does not support IAccountIntervalInfoListOwner, or the result is not an
        /// IIntervalInfoListOwner, FOwner stays null. Adds and removes then skip the manager.
        /// </summary>
        protected internal TCashFlowIntervalInfoList(TCFData aOwner)
            : base(true)
        {
            object ownerIntf;
            SysUtils.Supports(aOwner, typeof(RowAccountUnit.IAccountIntervalInfoListOwner).TypeHandle, out ownerIntf);
            FOwner = ownerIntf as AccountIntervalUnit.IIntervalInfoListOwner;
        }

        /// <summary>
        /// The base handling runs first, then the row manager is asked to resolve the new
        /// interval's accounts.
        /// </summary>
        protected internal override void IntervalAdded(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo)
        {
            base.IntervalAdded(aIntervalInfo);
            _IntervalAdded(aIntervalInfo, false);
        }

        protected internal override void IntervalRemoved(AccountIntervalUnit.TCustomIntervalInfo aIntervalInfo)
        {
            base.IntervalRemoved(aIntervalInfo);
            _IntervalRemoved(aIntervalInfo, false);
        }

        /// <summary>
        /// These factories make intervals built by this list the cash-flow types that AddInterval
        /// and RemoveInterval cast to.
        /// </summary>
        protected internal override AccountIntervalUnit.TIntervalInfo CreateInterval([In] string aStartId = "", [In] string aStopId = "", [In] AccountIntervalUnit.TIntervalInfoKind aKind = default(AccountIntervalUnit.TIntervalInfoKind))
        {
            return new TCashFlowIntervalInfo(aStartId, aStopId, aKind);
        }

        protected internal override AccountIntervalUnit.TGroupIntervalInfo CreateGroupInterval([In] string aGroupId = "", [In] AccountIntervalUnit.TIntervalInfoKind aKind = default(AccountIntervalUnit.TIntervalInfoKind))
        {
            return new TCashFlowGroupIntervalInfo(aGroupId, aKind);
        }

        [Browsable(false)]
        public TCFData Owner { get { return GetOwner(); } }

        static TCashFlowIntervalInfoList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
        }
    }

    [TUnitNameAttribute("CashFlowRows")]
    public partial class TCashFlowRowManager : CustomRuntimeRows.TCustomRuntimeDataRowManager, MainAccountListUnit.IMainAccountListObserver
    {
        internal partial class TReadEntry : CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry
        {
            /// <summary>
            /// aInfo must be a TAccountRowModelManager; the new manager comes from its
            /// InsertCashFlowRowManager with the stored id.
            /// </summary>
            protected internal override CustomRuntimeRows.TCustomRuntimeDataRowManager CreateRowManager(object aInfo, [In] string aId)
            {
                return ((AccountRowModelManagerUnit.TAccountRowModelManager)aInfo).InsertCashFlowRowManager(aId);
            }

            static TReadEntry()
            {
                RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
            }

            public TReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
                : base(aIndexNode, MetaData)
            {
            }
        }

        /// <summary>
        /// GetEntryType returns this id, which marks this manager's entries in storage.
        /// </summary>
        internal const string StorageId = "CashFlowDataRowManager";
        internal MainAccountListUnit.IMainAccountList FAccountList;
        /// <summary>
        /// Passed to the account list in the constructor. AddInterval records each interval here,
        /// and RemoveInterval takes it out.
        /// </summary>
        internal AccountRowIntervalUnit.TAllIntervals FAllIntervals;
        internal TAdditionalRows FAdditionalRows;
        /// <summary>
        /// These two flags guard against re-entry, so a nested call during BeginUpdate or EndUpdate
        /// returns at once.
        /// </summary>
        internal bool FBeginUpdateRecursive;
        internal bool FEndUpdateRecursive;
        internal DelfAttributeObserverUnit.TDelfAttributeObserver FDelfObserver;

        /// <summary>
        /// Only the begin-update and end-update commands are handled; every other command is
        /// ignored.
        /// </summary>
        internal void MainAccountListNotify(MainAccountListUnit.TMainAccountListCommand Command)
        {
            switch (Command)
            {
                case MainAccountListUnit.TMainAccountListCommand.malcBeginUpdate:
                    BeginUpdate();
                    break;
                case MainAccountListUnit.TMainAccountListCommand.malcEndUpdate:
                    EndUpdate();
                    break;
            }
        }

        void MainAccountListUnit.IMainAccountListObserver.MainAccountListNotify(MainAccountListUnit.TMainAccountListCommand Command)
        {
            MainAccountListNotify(Command);
        }

        /// <summary>
        /// Reference must be a TCFAdditionalData, or the cast throws.
        /// </summary>
        internal void DelfAddressChanged(DelfAddressUnit.IDelfAddress Address, object Reference, DelfTypesUnit.TBinMsgArgObj BinMsgArgObj)
        {
            ((TCFAdditionalData)Reference).UpdateValues();
        }

        protected internal override string GetEntryType()
        {
            return StorageId;
        }

        protected internal override RowUnit.TRow CreateRoot()
        {
            return new TCashFlowRow(this);
        }

        /// <summary>
        /// Rows are built by the root and by ReadChildren in DoRead, so a direct call is treated as
        /// an error.
        /// </summary>
        protected internal override CustomDataRows.TCustomDataRow CreateRow()
        {
            throw new System.Exception("TCashFlowRowManager.CreateRow: should not be called");
        }

        /// <summary>
        /// The base state is read first. The stored data rows are then read as children of the root
        /// TCashFlowRow.
        /// </summary>
        protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager)
        {
            base.DoRead(XMLDataRowManager);
            CustomDataRows.TCustomDataRow.ReadChildren(CustomDataRows.TCustomDataRow.v.og, this, (TCashFlowRow)(object)Root, TCashFlowRow.cp.ra, XMLDataRowManager.DataRows);
        }

        public TCashFlowRowManager([In] MainAccountListUnit.IMainAccountList aAccountList, [In()] DataModelTypes.IMEPModelManager aModelManager)
            : base(aModelManager)
        {
            // Two columns, matching the this-year and last-year columns that GetAccountValue
            // fills.
            ValueColumnCount = 2;
            FAdditionalRows = new TAdditionalRows();
            FAccountList = aAccountList;
            FAllIntervals = new AccountRowIntervalUnit.TAllIntervals();
            // With no account list, the intervals are never registered, and AddInterval later does
            // nothing.
            if (FAccountList != null)
            {
                FAccountList.AddIntervals(FAllIntervals);
                FAccountList.AddObserver(this);
            }
            FDelfObserver = new DelfAttributeObserverUnit.TDelfAttributeObserver();
            FDelfObserver.OnChanged = DelfAddressChanged;
        }
        /// <summary>
        /// A group interval takes the accounts of its GroupId. Any other interval takes the
        /// accounts from StartId to StopId. An account is attached only when RemoveObseleteOwners
        /// returns true. The TList returned by the account list is freed here. With no account list
        /// there is no change and no notification.
        /// </summary>
        public void AddInterval([In] AccountIntervalUnit.TCustomIntervalInfo aInterval, [In] TCashFlowRow aDataRow, bool Quiet)
        {
            if (FAccountList != null)
            {
                FAllIntervals.Add(aInterval);
                TList accounts;
                if (aInterval is TCashFlowGroupIntervalInfo)
                {
                    TCashFlowGroupIntervalInfo groupInterval = (TCashFlowGroupIntervalInfo)aInterval;
                    accounts = FAccountList.GetAccountsByGroup(groupInterval.GroupId);
                    int accountCount = accounts.Count;
                    for (int index = 0; index < accountCount; ++index)
                    {
                        if ((accounts.get_Items(index) as RowAccountUnit.TRowAccount).RemoveObseleteOwners(aInterval))
                            groupInterval.Accounts.Add((RowAccountUnit.TRowAccount)accounts.get_Items(index));
                    }
                    accounts.Free();
                }
                else
                {
                    TCashFlowIntervalInfo interval = (TCashFlowIntervalInfo)aInterval;
                    accounts = FAccountList.GetAccounts(interval.StartId, interval.StopId);
                    int accountCount = accounts.Count;
                    for (int index = 0; index < accountCount; ++index)
                    {
                        if ((accounts.get_Items(index) as RowAccountUnit.TRowAccount).RemoveObseleteOwners(aInterval))
                            interval.Accounts.Add((RowAccountUnit.TRowAccount)accounts.get_Items(index));
                    }
                    accounts.Free();
                }
                aDataRow.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChildAdded, aDataRow);
            }
        }

        /// <summary>
        /// Does nothing while the manager is being destroyed. With Quiet true, the interval is only
        /// dropped from FAllIntervals. Otherwise each of its accounts goes back through
        /// AddAccountToInterval, from last to first, and the list is then emptied.
        /// </summary>
        public void RemoveInterval([In] AccountIntervalUnit.TCustomIntervalInfo aInterval, bool Quiet)
        {
            if ((State & (AccountRowManagerTypes.TDataRowManagerStates.drmsDestroying)) == 0)
            {
                FAllIntervals.Remove(aInterval);
                if (!Quiet)
                {
                    RowAccountUnit.TRowAccountList accounts;
                    if (aInterval is TCashFlowIntervalInfo)
                        accounts = ((TCashFlowIntervalInfo)aInterval).Accounts;
                    else
                        accounts = ((TCashFlowGroupIntervalInfo)aInterval).Accounts;
                    for (int index = accounts.Count - 1; index >= 0; --index)
                        FAllIntervals.AddAccountToInterval(accounts[index]);
                    accounts.Clear();
                }
            }
        }

        /// <summary>
        /// Observers of the account list are stopped before the base update starts. The finally
        /// block clears the flag even if either call throws.
        /// </summary>
        public override void BeginUpdate()
        {
            if (!FBeginUpdateRecursive)
            {
                FBeginUpdateRecursive = true;
                try
                {
                    if (FAccountList != null)
                        FAccountList.StopObservers();
                    base.BeginUpdate();
                }
                finally
                {
                    FBeginUpdateRecursive = false;
                }
            }
        }

        /// <summary>
        /// Restarts the account list's observers before the base EndUpdate runs, with the same
        /// re-entry guard as BeginUpdate.
        /// </summary>
        public override void EndUpdate()
        {
            if (!FEndUpdateRecursive)
            {
                FEndUpdateRecursive = true;
                try
                {
                    if (FAccountList != null)
                        FAccountList.StartObservers();
                    base.EndUpdate();
                }
                finally
                {
                    FEndUpdateRecursive = false;
                }
            }
        }

        [Browsable(false)]
        public TAdditionalRows AdditionalRows { get { return FAdditionalRows; } }
        static TCashFlowRowManager()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows.Units.CashFlowRows).TypeHandle);
        }
    }
}
