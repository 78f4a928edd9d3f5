/*
 * Declares interfaces for a main account list with observers, for an owner of account interval
 * info lists, and for creating row attributes. IMainAccountList returns accounts by an id range or
 * by group, reads and writes settings through streams, and adds or removes interval sets. It also
 * keeps observers, which receive TMainAccountListCommand values through MainAccountListNotify.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace MainAccountListUnit
{
    [TUnitName("MainAccountListUnit")]
    [Guid("46EC8D66-9229-4B96-9441-A5AAA6685FC9")]
    public interface IMainAccountList
    {
        int GetNoOfYears();
        int GetFinancialYearIndex([TDate] Borland.Delphi.TDateTime StartDate, [TDate] Borland.Delphi.TDateTime EndDate);
        Borland.Vcl.TList GetAccounts(string aStartId, string aStopId);
        Borland.Vcl.TList GetAccountsByGroup(string aGroup);
        SortedObjectListUnit.TSortedObjectList GetNotConnected();
        SortedObjectListUnit.TSortedObjectList GetMultipleConnected();
        void ReadSettings(Borland.Vcl.TStream Stream);
        void WriteSettings(Borland.Vcl.TStream Stream);
        void AddIntervals(AccountRowIntervalUnit.TAllIntervals aAllIntervals);
        void RemoveIntervals(AccountRowIntervalUnit.TAllIntervals aAllIntervals);
        /// <summary>
        /// Observers are registered with AddObserver and dropped with RemoveObserver.
        /// StartObservers and StopObservers act on them as a group, and malcBeginUpdate and
        /// malcEndUpdate are a matching pair of commands.
        /// </summary>
        void AddObserver(IMainAccountListObserver Observer);
        void RemoveObserver(IMainAccountListObserver Observer);
        void StartObservers();
        void StopObservers();
        /// <summary>
        /// Returns the Delphi fixed-point Currency type, not a floating-point value.
        /// </summary>
        Borland.Delphi.Currency LedgerEntriesForAccount(string AccountId);
    }
    [TUnitName("MainAccountListUnit")]
    [Guid("DCF88586-5FFC-4114-A024-E97F82F938AE")]
    public interface IMainAccountListObserver
    {
        void MainAccountListNotify(TMainAccountListCommand Command);
    }
    [TUnitName("MainAccountListUnit")]
    public enum TMainAccountListCommand : byte
    {
        malcNotConnectedChanged = 0,
        malcMultipleConnectedChanged = 1,
        malcBeginUpdate = 2,
        malcEndUpdate = 3
    }
}

namespace RowAccountUnit
{
    /// <summary>
    /// Adds two members to IIntervalInfoListOwner. AccountAdded names the TRowAccountList sender.
    /// AdjustAccountValues takes the account, an interval info kind, a TARMValues set and an
    /// untyped RowManager, and returns a bool.
    /// </summary>
    [TUnitName("RowAccountUnit")]
    [Guid("58348583-07C1-4B38-B584-01D53E455A7C")]
    public interface IAccountIntervalInfoListOwner : AccountIntervalUnit.IIntervalInfoListOwner
    {
        void AccountAdded(TRowAccount aAccount, TRowAccountList Sender);
        bool AdjustAccountValues([In] TRowAccount aAccount, AccountIntervalUnit.TIntervalInfoKind aKind, AccountRowManagerTypes.TARMValues aValues, object RowManager);
    }
}

namespace RowAttributeFactoryUnit
{
    [Guid("2C30427A-B896-443E-A588-6FF553DC8FBB")]
    [TUnitName("RowAttributeFactoryUnit")]
    public interface IRowAttributeConstructor
    {
        /// <summary>
        /// Builds an IRowAttribute from an id and a TRowAttributeKind.
        /// </summary>
        RowAttributeUnit.IRowAttribute CreateRowAttribute(string aId, AccountRowManagerTypes.TRowAttributeKind aKind);
    }
}
