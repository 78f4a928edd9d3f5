/*
 * Exports ledger entries by walking one result set three levels deep: a journal, then its journal
 * entries, then each entry's ledger entries. Each row carries all three levels plus an accounting
 * object reference. Accounting objects are loaded once up front and indexed by UniqueId, so ledger
 * entries can be given theirs while rows are read. FLastFetched records which level was returned
 * last, and that decides whether GetNextJournalEntry must advance first. A null return at a level
 * means the current row belongs to a different parent and is left for the level above.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using DBClassLibrary;
using AccountsManagerInterfaceUnit;
using AccountsDbUnit;
using AMConstantsUnit;
using AMAccountingObjectUnit;
using AMJournalUnit;
using AMJournalEntryUnit;
using AMLedgerEntryUnit;

namespace ExportLedgerEntriesUnit
{
  [TUnitName("ExportLedgerEntriesUnit")]
  public class TExportLedgerEntries : IExportLedgerEntries, IDisposable
  {
	  private enum TLastFetched : byte
    {
      lfJournal,
      lfJournalEntry,
      lfLedgerEntry
    }

    private IAccountsManager FAccountsManager;
    private TAccountsDatabase FDB;
    private IAccountingObjectList FAccountingObjects;
    /// <summary>
    /// Maps an accounting object's UniqueId, as text, to its index in FAccountingObjects, stored as
    /// name/value pairs.
    /// </summary>
    private THashedStringList FAccountingObjectUniqueIdToIndexList;

    private int FCurrentJournalUniqueId;
    private int FCurrentJournalEntryUniqueId;
    private int FAccountingObjectUniqueId_FieldIndex;
    private int FLedgerEntriesDotUniqueId_FieldIndex;
    private TLastFetched FLastFetched;
    private TLedgerEntry.TFieldIndex FFieldIndexes;

    private bool FEof;
    private OleDbDataReader FReader;

		private bool EOF()
    {
      return FEof;
    }
    
    private void Next()
    {
      FEof = ! FReader.Read();
      //Set EOF to true when no more records exists
      if (FEof)
      {
        //we don't  need the reader anymore
        DisposeReader();
      }
    }

    private void DisposeReader()
    {
      if (FReader != null)
      {
        FReader.Close();
        FReader.Dispose();
        FReader = null;
      }
    }

    private void InitDataReader(IExportLedgerEntriesQuery Query)
    {
      TExportLedgerEntriesQuery Q;
      Q = (TExportLedgerEntriesQuery) ((IGetInstance) Query).GetInstance();
      FReader = FDB.InitDataReader(Q.GetCommandText());
      FFieldIndexes = new TLedgerEntry.TFieldIndex(FReader);
    }

    /// <summary>
    /// Entries are added unsorted and the list is sorted once at the end; for example, object 42 at
    /// index 3 becomes "42=3" when the separator is '='.
    /// </summary>
    private void InitAccountingObjects()
    {
      int Idx;	int FOR_LIMIT;
      IAccountingObjectQuery Query;
      Query = new TAccountingObjectQuery();
      Query.SortOrder = TAccountingObjectSortOrder.aosoUniqueId;
      Query.FetchAccountingObjectTypes = true;
      FAccountingObjects = new TAccountingObjectList(FAccountsManager,Query,FDB);
      FAccountingObjectUniqueIdToIndexList.Sorted = false;
      for (FOR_LIMIT = FAccountingObjects.Count - 1,Idx = 0; Idx <= FOR_LIMIT; Idx++)
      {
        FAccountingObjectUniqueIdToIndexList.Add(SysUtils.IntToStr(FAccountingObjects[Idx].UniqueId)+FAccountingObjectUniqueIdToIndexList.NameValueSeparator+SysUtils.IntToStr(Idx));
      }
      FAccountingObjectUniqueIdToIndexList.Sorted = true;
    }

    public TExportLedgerEntries(IExportLedgerEntriesQuery Query, TAccountsDatabase DB)
    {
      FAccountingObjectUniqueIdToIndexList = new THashedStringList();
      FAccountingObjectUniqueIdToIndexList.CaseSensitive = true;
      FAccountingObjectUniqueIdToIndexList.Duplicates = TDuplicates.dupIgnore;
      FAccountsManager = DB.AccountsManager;
      FDB = DB;
      InitAccountingObjects();
      InitDataReader(Query);
      Next();
      // Next releases the reader on an empty result, so column ordinals are looked up only when a
      // row exists.
      if (FReader != null)
      {
        FAccountingObjectUniqueId_FieldIndex = FReader.GetOrdinal("AccountingObjectUniqueId");
        FLedgerEntriesDotUniqueId_FieldIndex = FReader.GetOrdinal("LedgerEntries.UniqueId");
      }
    }

    public void Dispose()
    {
      DisposeReader();
      FAccountingObjectUniqueIdToIndexList.Free();
      FFieldIndexes.Free();
    }

    /// <summary>
    /// Reads the journal from the current row without advancing, so the first journal entry is read
    /// from the same row.
    /// </summary>
    public IJournal GetNextJournal()
    {
      IJournal Result;
      if (! (EOF()))
      {
        Result = new TJournal(FDB,FReader);
        FCurrentJournalUniqueId = Result.UniqueId;
        FLastFetched = TLastFetched.lfJournal;
      }
      else
      {
        Result = null;
      }
      return Result;
    }

    public IJournalEntry GetNextJournalEntry()
    {
      IJournalEntry Result;
      // If the last item returned was a journal entry, no ledger entry was taken from its row, so
      // that row is stepped past. After a journal or a ledger entry, the current row is read as it
      // stands.
      if (! (EOF()) && FLastFetched == TLastFetched.lfJournalEntry)
      {
        Next();
      }
      if (! (EOF()))
      {
        Result = new TJournalEntry(FDB,FReader);
        // A different JournalUniqueId means this journal's entries are done; the row is left for
        // GetNextJournal.
        if (Result.JournalUniqueId == FCurrentJournalUniqueId)
        {
          FLastFetched = TLastFetched.lfJournalEntry;
          FCurrentJournalEntryUniqueId = Result.UniqueId;
        }
        else
        {
          Result = null;
        }
      }
      else
      {
        Result = null;
      }
      return Result;
    }

    public ILedgerEntry GetNextLedgerEntry()
    {
      ILedgerEntry Result;
      if (! (EOF()))
      {
        // A null LedgerEntries.UniqueId marks a journal entry without ledger entries. Null is
        // returned and FLastFetched stays lfJournalEntry, so GetNextJournalEntry steps past this
        // row.
        if (FReader.IsDBNull(FLedgerEntriesDotUniqueId_FieldIndex))
        {
          Result = null;
        }
        else
        {
          Result = new TLedgerEntry(FDB,FFieldIndexes,FReader);
          if (Result.JournalEntryUniqueId == FCurrentJournalEntryUniqueId)
          {
            FLastFetched = TLastFetched.lfLedgerEntry;
            // FillAccountingObjectList takes FEof by reference; when it comes back set, the reader
            // is released here as Next would do.
            TLedgerEntry.FillAccountingObjectList(Result,FReader,FAccountingObjects,FAccountingObjectUniqueIdToIndexList,FAccountingObjectUniqueId_FieldIndex,FLedgerEntriesDotUniqueId_FieldIndex,ref FEof);
            if (FEof)
            {
              DisposeReader();
            }
          }
          else
          {
            Result = null;
          }
        }
      }
      else
      {
        Result = null;
      }
      return Result;
    }

  }

}//namespace
