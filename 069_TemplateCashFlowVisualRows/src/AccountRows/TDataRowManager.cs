/*
 * Keeps a tree of data rows whose contents are ranges or groups of accounts from a main account
 * list, and keeps every account interval in one shared TAllIntervals collection that the
 * constructor hands to that list. The manager also observes the list: the list's begin/end update
 * commands are forwarded to this manager's BeginUpdate/EndUpdate, which in turn stop and restart
 * the list's observers, and recursion flags stop that loop from running twice. The public editing
 * methods wrap row-level interval calls in BeginUpdate/EndUpdate. XML reading and writing carry
 * the chosen chart of accounts and the child rows. SaveIntervals and RestoreIntervals snapshot
 * each row's intervals and reapply them by row id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

using DataModelTypes;

using AccountRowManagerXml;

using StorageXmlIndexUnit;

using CustomRuntimeRows;
using CustomDataRows;

using StorageTypes;

using RowUnit;
using RowAccountUnit;
using RowAttributeUnit;

using MainAccountListUnit;
using AccountRowIntervalUnit;
using AccountIntervalUnit;
using AccountRowManagerTypes;
using AccountRowModelManagerUnit;

       namespace AccountRows
{
  [TUnitName("AccountRows")]
  public partial class TDataRowManager : TCustomRuntimeDataRowManager, IMainAccountListObserver
  {
    /// <summary>
    /// Returned by GetEntryType as the storage entry type of this manager.
    /// </summary>
    public const String StorageId = "AccountRowManager";

    /// <summary>
    /// Account source; may be null, in which case intervals are never filled and the value column
    /// count is 0.
    /// </summary>
    internal IMainAccountList FAccountList;
    internal TAllIntervals FAllIntervals;
    /// <summary>
    /// Set only while BeginUpdate runs, so a nested BeginUpdate reached during StopObservers or
    /// base.BeginUpdate returns without doing anything.
    /// </summary>
    internal bool FBeginUpdateRecursive;
    internal bool FEndUpdateRecursive;
    /// <summary>
    /// Id and name of the chart of accounts, loaded by DoRead and written by DoWrite only when the
    /// id is non-empty.
    /// </summary>
    internal string FUsedChartOfAccountsId;
    internal string FUsedChartOfAccounts;
    /// <summary>
    /// Only begin and end update are acted on; any other command is ignored.
    /// </summary>
    internal void MainAccountListNotify(TMainAccountListCommand Command)
    {
      switch (Command) {
        case TMainAccountListCommand.malcBeginUpdate :
          this.BeginUpdate();
          break;
        case TMainAccountListCommand.malcEndUpdate :
          this.EndUpdate();
          break;
      }
    }

    void IMainAccountListObserver.MainAccountListNotify(TMainAccountListCommand Command)
    {
      MainAccountListNotify(Command);
    }

    protected internal override string GetEntryType()
    {
      return StorageId;
    }

    /// <summary>
    /// Root and ordinary rows are both TDataRow, which is what the TDataRow casts in the rest of
    /// the class rely on.
    /// </summary>
    protected internal override TRow CreateRoot()
    {
      return new TDataRow(this);
    }

    protected internal override TCustomDataRow CreateRow()
    {
      return new TDataRow(this);
    }

    protected internal override void DoRead(IXMLDataRowManagerType XMLDataRowManager)
    {
      base.DoRead(XMLDataRowManager);
      
      // Only the first UsedCOAId/UsedCOA entry is used, and the name is read at the same index as
      // the id; with no id stored, both fields are reset to empty strings.
      if (XMLDataRowManager.UsedCOAId.GetCount() > 0)
      {
        FUsedChartOfAccountsId = XMLDataRowManager.UsedCOAId[0];
        FUsedChartOfAccounts = XMLDataRowManager.UsedCOA[0];
      }
      else
      {
        FUsedChartOfAccountsId = "";
        FUsedChartOfAccounts = "";
      }
      
      TCustomDataRow.ReadChildren(TCustomDataRow.v.og, this, ((TDataRow)(Root)), TDataRow.cv.rg, XMLDataRowManager.DataRows);
    }

    protected internal override void DoWrite(IXMLDataRowManagerType XMLDataRowManager)
    {
      base.DoWrite(XMLDataRowManager);

      // An empty id writes nothing, and DoRead turns that back into two empty strings.
      if (!string.IsNullOrEmpty(FUsedChartOfAccountsId))
      {
        XMLDataRowManager.UsedCOAId.Add(FUsedChartOfAccountsId);
        XMLDataRowManager.UsedCOA.Add(FUsedChartOfAccounts);
      }
    }


    /// <summary>
    /// Walks every row in GetNextRow order, starting from null, and snapshots only rows whose
    /// AccountsAllowed is true; with no rows the returned list is empty.
    /// </summary>
    protected internal override TObjectList SaveIntervals()
    {
      TObjectList tmpResult = new TObjectList();
      TDataRow tmpActRow;
      tmpActRow = (TDataRow)(GetNextRow(null));
      if (tmpActRow != null)
        do {
          if (tmpActRow.AccountsAllowed())
            tmpResult.Add(
              new TSaveRowAccount(tmpActRow));
          tmpActRow = 
            (TDataRow)(GetNextRow(tmpActRow));
        } while (tmpActRow != null);
      
      return tmpResult;
    }

    /// <summary>
    /// Runs the whole restore inside one update bracket; saved entries whose row id no longer
    /// resolves are skipped, and matched rows lose their current intervals before each saved
    /// interval string is parsed again through AddAccounts.
    /// </summary>
    protected internal override void RestoreIntervals(TObjectList List)
    {
      BeginUpdate();
      try {
        TDataRow tmpActRow;
        TSaveRowAccount tmpInterval;
        int tmpCount = List.Count;
        for (int tmpCounter = 0; tmpCounter < tmpCount; tmpCounter++)
        {
          tmpInterval = (TSaveRowAccount)(List.get_Items(tmpCounter));
          tmpActRow = (TDataRow)(FindRow(tmpInterval.RowId));
          if (tmpActRow != null)
          {
            tmpActRow.AccountIntervals.Clear();
            int tmpIntervalCount = tmpInterval.Intervals.Count;
            for (int tmpIndex = 0; tmpIndex < tmpIntervalCount; tmpIndex++)
              AddAccounts(tmpInterval.Intervals.get_Strings(tmpIndex), tmpActRow);
          }
        }
      } finally {
        EndUpdate();
      }
    }

    /// <summary>
    /// One value column per year that the account list reports.
    /// </summary>
    protected internal override int GetValueColumnCount()
    {
      if (FAccountList != null)
        return FAccountList.GetNoOfYears();
      else
        return 0;
    }

    /// <summary>
    /// When a list is given, the shared interval collection is registered with it and the manager
    /// subscribes as an observer, so list updates reach BeginUpdate/EndUpdate.
    /// </summary>
    public TDataRowManager([In] IMainAccountList aAccountList, [In] IMEPModelManager aModelManager) : base (aModelManager)
    {
      FAccountList = aAccountList;
      FAllIntervals = new TAllIntervals();
      if (FAccountList != null)
      {
        FAccountList.AddIntervals(FAllIntervals);
        FAccountList.AddObserver(this);
      }
    }



    public override void BeginUpdate()
    {
      if (!FBeginUpdateRecursive)
      {
        FBeginUpdateRecursive = true;
        try {
          if (FAccountList != null)
            FAccountList.StopObservers();
          base.BeginUpdate();
        } finally {
          FBeginUpdateRecursive = false;
        }
      }
    }

    /// <summary>
    /// Mirrors BeginUpdate: the flag blocks a nested EndUpdate until the list's observers have
    /// restarted and base.EndUpdate has returned.
    /// </summary>
    public override void EndUpdate()
    {
      if (!FEndUpdateRecursive)
      {
        FEndUpdateRecursive = true;
        try {
          if (FAccountList != null)
            FAccountList.StartObservers();
          base.EndUpdate();
        } finally {
          FEndUpdateRecursive = false;
        }
      }
    }

    /// <summary>
    /// Registers the interval, then asks the account list for the matching accounts, by group id
    /// for group intervals and by the StartId..StopId range otherwise; an account joins the
    /// interval only when its RemoveObseleteOwners(aInterval) returns true. The temporary list is
    /// freed, and the row's observers get ccChildAdded. Nothing happens without an account list.
    /// </summary>
    public void AddInterval([In] TCustomIntervalInfo aInterval, [In] TDataRow aDataRow, [DefaultParameterValue(false)] bool Quiet)
    {
      TList tmpAccounts;
      if (FAccountList != null)
      {
        FAllIntervals.Add(aInterval);          
        if (aInterval is TRowGroupIntervalInfo)
        {
          tmpAccounts = FAccountList.GetAccountsByGroup(((TRowGroupIntervalInfo)(aInterval)).GroupId);
          int tmpCount = tmpAccounts.Count;
          for (int tmpCounter = 0; tmpCounter < tmpCount; tmpCounter++)
            if (((TRowAccount)(tmpAccounts.get_Items(tmpCounter))).RemoveObseleteOwners(aInterval))
              ((TRowGroupIntervalInfo)(aInterval)).Accounts.Add(((TRowAccount)(tmpAccounts.get_Items(tmpCounter))));
          tmpAccounts.Free();
        }
        else
        {
          tmpAccounts = FAccountList.GetAccounts(((TRowIntervalInfo)(aInterval)).StartId, ((TRowIntervalInfo)(aInterval)).StopId);
          int tmpCount = tmpAccounts.Count;
          for (int tmpCounter = 0; tmpCounter < tmpCount; tmpCounter++)
            if (((TRowAccount)(tmpAccounts.get_Items(tmpCounter))).RemoveObseleteOwners(aInterval))
              ((TRowIntervalInfo)(aInterval)).Accounts.Add(((TRowAccount)(tmpAccounts.get_Items(tmpCounter))));
          tmpAccounts.Free();
        }
        
        aDataRow.NotifyObservers(TChangedCommand.ccChildAdded, aDataRow);
      }
    }

    public void RemoveInterval([In] TCustomIntervalInfo aInterval, bool Quiet)
    {
      int tmpCounter;
      TRowAccountList tmpAccounts;
      // Skipped entirely while the manager is being destroyed.
      if ((State & TDataRowManagerStates.drmsDestroying) == 0)
      {
        FAllIntervals.Remove(aInterval);
        // Unless Quiet, each account the interval held is passed back to
        // FAllIntervals.AddAccountToInterval, last to first, and the interval's own account list
        // is then emptied.
        if (!Quiet)
        {
          if (aInterval is TRowIntervalInfo)
            tmpAccounts = ((TRowIntervalInfo)(aInterval)).Accounts;
          else
            tmpAccounts = ((TRowGroupIntervalInfo)(aInterval)).Accounts;
         
          for (tmpCounter = (tmpAccounts.Count - 1);tmpCounter >= 0;tmpCounter--)
              FAllIntervals.AddAccountToInterval(tmpAccounts[tmpCounter]);

          tmpAccounts.Clear();
        }
      }
    }

    public void AddAccounts(string aAccountIntervals, TDataRow DestDataRow)
    {
      BeginUpdate();
      try {
        DestDataRow.AccountIntervals.AddAccounts(aAccountIntervals, null);
      } finally {
        EndUpdate();
      }
    }

    public void MoveAccount(string aAccountId, TRowAccountList aRowAccountList, TDataRow DestDataRow)
    {
      BeginUpdate();
      try {
        DestDataRow.AccountIntervals.MoveAccount(aAccountId, aRowAccountList);
      } finally {
        EndUpdate();
      }
    }

    /// <summary>
    /// Consumes the input list: each pass takes the owner interval of the last entry, pulls every
    /// entry sharing that owner (going backwards so Delete does not shift unvisited indices), and
    /// moves those ids into one new interval on the destination row. Example: [a in X, b in Y, c in
    /// X] gives a pass for X with c and a, then a pass for Y with b. The early return on an empty
    /// list still runs EndUpdate.
    /// </summary>
    public void MoveAccounts(TMoveAccountList MoveAccounts, TDataRow DestDataRow)
    {
      BeginUpdate();
      try {
        int tmpCounter;
        if (MoveAccounts.Count == 0)
          return;
        
        TCustomIntervalInfo tmpOwner;
        TStringList tmpAccountIds = new TStringList();
        while (MoveAccounts.Count > 0)
        {
          tmpOwner = MoveAccounts[MoveAccounts.Count - 1].RowAccountList.Owner;
          for (tmpCounter = (MoveAccounts.Count - 1);tmpCounter >= 0;tmpCounter--)
            if (object.Equals(tmpOwner, MoveAccounts[tmpCounter].RowAccountList.Owner))
            {
              tmpAccountIds.Add(MoveAccounts[tmpCounter].AccountId);
              MoveAccounts.Delete(tmpCounter);
            }

          // Climbs from the interval info to its TRowIntervalInfoList and on to the owning
          // TRowAccountInterval, which cuts the ids out into a new interval carrying the
          // destination's default attributes.
          TRowAccountInterval tmpNewInterval = ((TRowIntervalInfoList)(tmpOwner.Owner)).Owner.ExtractIntervals(tmpAccountIds, tmpOwner, 
            DestDataRow.AccountIntervals.DefaultRowAttributes);
          DestDataRow.AccountIntervals.Add(tmpNewInterval, true);
          tmpAccountIds.Clear();
        }
      } finally {
        EndUpdate();
      }
    }

    /// <summary>
    /// No row is passed in, so the owning data row is found by climbing interval info, interval
    /// list, account interval and row.
    /// </summary>
    public void ModifyAccountAttributes(string aAccountId, TRowAccountList aRowAccountList, TRowAttributeList ModifiedAttributes)
    {
      BeginUpdate();
      try {
        TCustomIntervalInfo tmpOwner = aRowAccountList.Owner;
        TRowAccountInterval tmpIntervalOwner = ((TRowIntervalInfoList)(tmpOwner.Owner)).Owner;
        TRowAccountIntervalList tmpDataIntervalList = 
          ((TDataRow)(tmpIntervalOwner.Owner)).AccountIntervals;
        tmpDataIntervalList.ModifyAccountAttributes(aAccountId, aRowAccountList, ModifiedAttributes);
      } finally {
        EndUpdate();
      }
    }

    public void RemoveAccount(string AccountId, TRowAccountList RowAccountList, TDataRow DataRow)
    {
      BeginUpdate();
      try {
        DataRow.AccountIntervals.RemoveAccount(AccountId, RowAccountList);
      } finally {
        EndUpdate();
      }
    }

    /// <summary>
    /// Adds to Rows every row that the shared interval collection links to the account.
    /// </summary>
    public void GetRowsForAccount(string aAccountId, TObjectList Rows)
    {
      FAllIntervals.GetRowsForAccount(aAccountId, Rows);
    }

    /// <summary>
    /// Unlike the three-argument overload, this removes the account from every registered interval
    /// and not from one row.
    /// </summary>
    public void RemoveAccount(string aAccountId)
    {
      FAllIntervals.RemoveAccountFromIntervals(aAccountId);
    }

    [Browsable(false)]
    public IMainAccountList AccountList
    {
      get
      {
        return FAccountList;
      }
    }

    [Browsable(false)]
    public string UsedChartOfAccounts
    {
      get
      {
        return FUsedChartOfAccounts;
      }
    }

    [Browsable(false)]
    public string UsedChartOfAccountsId
    {
      get
      {
        return FUsedChartOfAccountsId;
      }
    }
    static TDataRowManager()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
    }
    public partial class TReadEntry : TCustomRuntimeDataRowManager.TCustomReadEntry
    {


      /// <summary>
      /// aInfo must be a TAccountRowModelManager; the new manager is created and inserted there
      /// under aId.
      /// </summary>
      protected internal override TCustomRuntimeDataRowManager CreateRowManager(object aInfo, [In] string aId)
      {
        return  ((TAccountRowModelManager) (aInfo)).InsertRowManager(aId);
      }
      static TReadEntry()
      {
        RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
      }
      public TReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base (aIndexNode, MetaData)
      {
      }
    }
    
  }
}
