/*
 * Walks one result set that pairs each account's balance for a financial year with its ledger
 * entries. It yields accounts and, after each one, that account's ledger entries together with
 * their journal and journal entry. TAccountListReportQuery holds the selection and builds the SQL;
 * TAccountListReport casts the query to that class, runs the command and keeps a single
 * forward-only reader. Rows come sorted by AccountId, and an account with no ledger entries still
 * appears as one row whose ledger columns are null. GetNextAccount never advances the reader
 * itself, so a caller must call GetNextLedgerEntry until it returns null before asking for the
 * next account.
 */
using System;
using System.Linq;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using DBClassLibrary;
using System.Data;
using System.Data.OleDb;
using AccountsManagerInterfaceUnit;
using AccountsDbUnit;
using AMConstantsUnit;
using AMBalanceUnit;
using AMAccountUnit;
using AMJournalUnit;
using AMJournalEntryUnit;
using AMLedgerEntryUnit;

namespace AccountListReportUnit
{
  [TUnitName("AccountListReportUnit")]
  public class TAccountListReport : IAccountListReport, IDisposable
  {
    private IAccountsManager FAccountsManager;
    private TAccountsDatabase FDB;
    /// <summary>
    /// Column positions for ledger-entry fields, worked out from the open reader in InitDataReader
    /// and freed in Dispose.
    /// </summary>
    private TLedgerEntry.TFieldIndex FFieldIndexes;
    private TBalance.TFieldHelper FFieldHelper;
    private int FFinancialYearUniqueId;
    private IAccount FCurrentAccount;
    /// <summary>
    /// True while the current row is an account row with null ledger columns; GetNextLedgerEntry
    /// uses it to tell that row, which it must step past, from the next account's row, which it
    /// must leave in place.
    /// </summary>
    private bool FNoLedgerEntry;
    private bool FIncludeEmptyAccounts;
    private bool FEof;
    private OleDbDataReader FReader;

    /// <summary>
    /// Builds an account from the current row without advancing. An empty account is skipped only
    /// when IncludeEmptyAccounts is off, the row has no ledger entry, and the year's Opening and
    /// UnknownLedgerEntries are both zero.
    /// </summary>
    private IAccount GetNextAccount()
    {
      IAccount Result;
      do
      {
        if (! (EOF()))
        {
          Result = new TAccount(FDB,TBalanceKind.bkYear,FFieldHelper,FReader);
          FNoLedgerEntry = ! (HasLedgerEntry());
          //Check if this account shall be skipped
          if (! (FIncludeEmptyAccounts) && FNoLedgerEntry)
          {
            // Example: with no ledger row, an account with opening 0 and unknown 0 is skipped, but
            // one with opening 150 is still returned.
            if (Result[FFinancialYearUniqueId].Opening == (Currency) 0 && Result[FFinancialYearUniqueId].UnknownLedgerEntries == (Currency) 0)
            {
              // GetNextLedgerEntry compares against FCurrentAccount, so it is set before draining.
              // With FNoLedgerEntry true, the first call steps past the single null-ledger row and
              // returns null, which ends the loop.
              FCurrentAccount = Result;
              do
              {} while(!((GetNextLedgerEntry(out IJournal Journal, out IJournalEntry JournalEntry)) == null));
              Result = null;
            }
          }
        }
        else
        {
          Result = null;
        }
      } while (! ((Result != null || EOF())));
      FCurrentAccount = Result;
      return Result;
    }

    IAccount IAccountListReport.GetNextAccount()
    {
      return this.GetNextAccount();
    }

    /// <summary>
    /// Balance of the account last returned by GetNextAccount for the query's financial year, or
    /// null when there is none.
    /// </summary>
    private IBalance GetAccountBalance()
    {
      IBalance Result;
      if (FCurrentAccount != null)
      {
        Result = FCurrentAccount[FFinancialYearUniqueId];
      }
      else
      {
        Result = null;
        FCurrentAccount = null;
      }
      return Result;
    }

    IBalance IAccountListReport.GetAccountBalance()
    {
      return this.GetAccountBalance();
    }

    /// <summary>
    /// Returns the ledger entry on the current row only when it belongs to the current account,
    /// filling Journal and JournalEntry from the same row and then advancing. A row for another
    /// account is left unread and null is returned, which ends the caller's entry loop.
    /// </summary>
    private ILedgerEntry GetNextLedgerEntry(out IJournal Journal, out IJournalEntry JournalEntry)
    {
      ILedgerEntry Result;
      Journal = null;
      JournalEntry = null;
      if (! (EOF()))
      {
        if (HasLedgerEntry())
        {
          FNoLedgerEntry = false;
          Result = new TLedgerEntry(FDB,FFieldIndexes,FReader);
          if (Result.AccountUniqueId == FCurrentAccount.UniqueId)
          {
            Journal = new TJournal(FDB,FReader);
            JournalEntry = new TJournalEntry(FDB,FReader);
            Next();
          }
          else
          {
            Result = null;
          }
        }
        else
        {
          // A null-ledger row seen with FNoLedgerEntry true is the current account's own empty
          // row, so it is consumed. Otherwise it is the next account's row, which is only flagged
          // and left for GetNextAccount.
          if (FNoLedgerEntry)
          {
            Next();
            FNoLedgerEntry = ! (HasLedgerEntry());
          }
          else
          {
            FNoLedgerEntry = true;
          }
          Result = null;
        }
      }
      else
      {
        Result = null;
      }
      return Result;
    }

    ILedgerEntry IAccountListReport.GetNextLedgerEntry(out IJournal Journal, out IJournalEntry JournalEntry)
    {
      return this.GetNextLedgerEntry(out Journal, out JournalEntry);
    }

    private bool EOF()
    {
      return FEof;
    }

    /// <summary>
    /// When Read returns false, the reader is closed and set to null at once, so every reader
    /// access is guarded by EOF first.
    /// </summary>
    private void Next()
    {
      FEof = ! FReader.Read();
      //Set EOF to true when no more records exists
      if (FEof)
      {
        //we don't  need the reader anymore
        FReader.Close();
        FReader.Dispose();
        FReader = null;
      }
    }

    /// <summary>
    /// Validate throws before any SQL runs when no financial year was set. The field index and
    /// helper objects read column positions from the open reader, so they are built after the
    /// command executes.
    /// </summary>
    private void InitDataReader(IAccountListReportQuery Query)
    {
      TAccountListReportQuery Q;
      Q = (TAccountListReportQuery) ((IGetInstance) Query).GetInstance();
      //Check that all the must-fields are set
      Q.Validate();
      FFinancialYearUniqueId = Q.FFinancialYearUniqueId;
      //Fetch all the needed ledger entries
      FReader = FDB.InitDataReader(Q.GetCommandText(FDB.AccountsManager));
      //The field-indexes are sorted out
      FFieldIndexes = new TLedgerEntry.TFieldIndex(FReader);
      FFieldHelper = new TBalance.TFieldHelper(FReader);
    }

    private bool HasLedgerEntry()
    {
      bool Result;
      if (! (EOF()))
      {
        // Ledger columns come from a LEFT JOIN, so a null LedgerEntries.UniqueId marks an account
        // row that has no ledger entry.
        Result = ! (EOF() || FReader.IsDBNull(FReader.GetOrdinal("LedgerEntries.UniqueId")));
      }
      else
      {
        Result = false;
      }
      return Result;
    }

    /// <summary>
    /// Next positions the reader on the first row, so EOF is already true for an empty result.
    /// </summary>
    public TAccountListReport(IAccountListReportQuery Query, TAccountsDatabase DB)
    {
      FAccountsManager = DB.AccountsManager;
      FIncludeEmptyAccounts = Query.IncludeEmptyAccounts;
      FDB = DB;
      InitDataReader(Query);
      Next();
    }

    public void Dispose()
    {
      if (FReader != null)
      {
        FReader.Close();
        FReader.Dispose();
        FReader = null;
      }
      FFieldIndexes.Free();
      FFieldHelper.Free();
    }

  }//class TAccountListReport
}//namespace


namespace AccountListReportUnit
{
  [TUnitName("AccountListReportUnit")]
  public partial class TAccountListReportQuery : IAccountListReportQuery, IGetInstance
  {
    internal int[] FJournalEntryOriginUniqueIds;
    /// <summary>
    /// -1 means unset; Validate rejects it.
    /// </summary>
    internal int FFinancialYearUniqueId;
    internal bool FIncludeEmptyAccounts;
    internal string FAccountIdAsFrom;
    internal string FAccountIdUpTo;

    private int[] GetJournalEntryOriginUniqueIds()
    {
      return FJournalEntryOriginUniqueIds;
    }

    int[] IAccountListReportQuery.GetJournalEntryOriginUniqueIds()
    {
      return this.GetJournalEntryOriginUniqueIds();
    }

    private void SetJournalEntryOriginUniqueIds([System.Runtime.InteropServices.In] int[] Value)
    {
      FJournalEntryOriginUniqueIds = Value;
    }

    void IAccountListReportQuery.SetJournalEntryOriginUniqueIds(int[] Value)
    {
      this.SetJournalEntryOriginUniqueIds(Value);
    }

    private int GetFinancialYearUniqueId()
    {
      return FFinancialYearUniqueId;
    }

    int IAccountListReportQuery.GetFinancialYearUniqueId()
    {
      return this.GetFinancialYearUniqueId();
    }

    private void SetFinancialYearUniqueId([System.Runtime.InteropServices.In] int Value)
    {
      FFinancialYearUniqueId = Value;
    }

    void IAccountListReportQuery.SetFinancialYearUniqueId(int Value)
    {
      this.SetFinancialYearUniqueId(Value);
    }

    private bool GetIncludeEmptyAccounts()
    {
      return FIncludeEmptyAccounts;
    }

    bool IAccountListReportQuery.GetIncludeEmptyAccounts()
    {
      return this.GetIncludeEmptyAccounts();
    }

    private void SetIncludeEmptyAccounts([System.Runtime.InteropServices.In] bool Value)
    {
      FIncludeEmptyAccounts = Value;
    }

    void IAccountListReportQuery.SetIncludeEmptyAccounts(bool Value)
    {
      this.SetIncludeEmptyAccounts(Value);
    }

    private string GetAccountIdAsFrom()
    {
      return FAccountIdAsFrom;
    }

    string IAccountListReportQuery.GetAccountIdAsFrom()
    {
      return this.GetAccountIdAsFrom();
    }

    private void SetAccountIdAsFrom([System.Runtime.InteropServices.In] string Value)
    {
      FAccountIdAsFrom = Value;
    }

    void IAccountListReportQuery.SetAccountIdAsFrom(string Value)
    {
      this.SetAccountIdAsFrom(Value);
    }

    private string GetAccountIdUpTo()
    {
      return FAccountIdUpTo;
    }

    string IAccountListReportQuery.GetAccountIdUpTo()
    {
      return this.GetAccountIdUpTo();
    }

    private void SetAccountIdUpTo([System.Runtime.InteropServices.In] string Value)
    {
      FAccountIdUpTo = Value;
    }

    void IAccountListReportQuery.SetAccountIdUpTo(string Value)
    {
      this.SetAccountIdUpTo(Value);
    }

    private object GetInstance()
    {
      return this;
    }

    object IGetInstance.GetInstance()
    {
      return this.GetInstance();
    }

    public TAccountListReportQuery()
    {
      FFinancialYearUniqueId = -1;
    }

    /// <summary>
    /// Builds one statement from two parts: accounts with their balances for the year, and ledger
    /// entries with their journal entries and journals. The first is LEFT JOINed to the second and
    /// the result is ordered by AccountId, so each account's rows arrive together as
    /// TAccountListReport expects.
    /// </summary>
    public string GetCommandText(IAccountsManager AM)
    {
      string Result;

      string SQLAccounts;
      string SQLLedgerEntries;
      IPeriodQuery PeriodQuery;
      IPeriodList PeriodList;
      string SQLSelection;

      //Limit selection from accounts
      SQLAccounts = SysUtils.Format("SELECT Accounts.*, Balances.* FROM Accounts INNER JOIN Balances ON Accounts.UniqueId = Balances.AccountUniqueId WHERE (Balances.FinancialYearUniqueId = %d)", new object[] {FFinancialYearUniqueId});

      // Optional AccountId range. QuotedStr wraps the value in single quotes, so a lower bound of
      // 1000 adds AND (Accounts.AccountId >= '1000'). An empty or null bound adds nothing.
      if (! string.IsNullOrEmpty(FAccountIdAsFrom))
      {
        SQLAccounts = SQLAccounts+SysUtils.Format(" AND (Accounts.AccountId >= %s)",new object[] {SysUtils.QuotedStr(FAccountIdAsFrom)});
      }
      if (! string.IsNullOrEmpty(FAccountIdUpTo))
      {
        SQLAccounts = SQLAccounts+SysUtils.Format(" AND (Accounts.AccountId <= %s)",new object[] {SysUtils.QuotedStr(FAccountIdUpTo)});
      }

      // Ledger entries are limited to the periods of the same financial year, through the period
      // list's selection on PeriodUniqueId.
      PeriodQuery = AM.NewPeriodQuery();
      PeriodQuery.FinancialYearUniqueId = FFinancialYearUniqueId;
      PeriodList = AM.GetPeriodList(PeriodQuery);
      SQLSelection = AMPeriodUnit.TPeriodList.GetInstance(PeriodList).GetSqlSelection("PeriodUniqueId");

      SQLLedgerEntries = "SELECT LedgerEntries.*, JournalEntries.*, Journals.* "+
        "FROM Journals INNER JOIN "+
        "(JournalEntries INNER JOIN LedgerEntries ON "+
        "JournalEntries.UniqueId = LedgerEntries.JournalEntryUniqueId) "+
        "ON Journals.UniqueId = JournalEntries.JournalUniqueId "+
        "WHERE "+SQLSelection;

      // When origin ids are given, entries with no origin are kept along with those whose origin
      // is listed; a null or empty array leaves origin unfiltered.
      if (FJournalEntryOriginUniqueIds != null && FJournalEntryOriginUniqueIds.Length != 0)
        SQLLedgerEntries = SQLLedgerEntries + SysUtils.Format(" AND ((JournalEntries.JournalEntryOriginUniqueId) IS Null OR"+
          " ((JournalEntries.JournalEntryOriginUniqueId) IN (%s)))",new object[] {AMMiscellaneousRoutinesUnit.TMiscRoutines.DynamicIntegerArrayToSqlStr(FJournalEntryOriginUniqueIds)});

      // The LEFT JOIN keeps an account without matching ledger entries as a single row with null
      // ledger columns, which HasLedgerEntry detects.
      Result = "SELECT AccountQuery.*, LEQuery.LedgerEntries.UniqueId, "+
        "LEQuery.OrderNumberWithinJournalEntry, LEQuery.JournalEntryUniqueId, "+
        "LEQuery.LedgerEntryText, LEQuery.LedgerEntryDate, LEQuery.Amount, "+
        "LEQuery.LedgerEntrySignature, LEQuery.LedgerEntryStatus, LEQuery.Comment, "+
        "LEQuery.Quantity, "+
        "LEQuery.JournalEntries.UniqueId, LEQuery.PeriodUniqueId, LEQuery.JournalUniqueId, "+
        "LEQuery.JournalEntryId, LEQuery.JournalEntryOriginUniqueId, "+
        "LEQuery.JournalEntryOriginalId, LEQuery.JournalEntryText, LEQuery.JournalEntryDate, "+
        "LEQuery.JournalEntryRegisteredDate, LEQuery.JournalEntrySignature, LEQuery.Cancelled, "+
        "LEQuery.IsNotVATTransference, "+
        "LEQuery.Journals.UniqueId, LEQuery.JournalId "+
        "FROM ("+SQLAccounts+") "+
        "AS AccountQuery "+
        "LEFT JOIN ("+SQLLedgerEntries+") "+
        "AS LEQuery ON AccountQuery.AccountUniqueId = LEQuery.AccountUniqueId";

      Result = Result+" ORDER BY AccountQuery.AccountId";
      return Result;
    }

    public void Validate()
    {
      if (FFinancialYearUniqueId == -1)
      {
        throw new Exception("TAccountListReportQuery.FinancialYearUniqueId must be set.");
      }
    }

  }//TAccountListReportQuery
}//namespace
