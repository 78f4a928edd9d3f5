/*
 * Brings an accounts database up to later versions in steps, one method per target version, each
 * working through the shared FOleDbConnection or through AccountsManager. ConvertToVersion1_4
 * gathers accounts that lack a balance for some period and lets each gathered TWrongAccount fix
 * itself. ConvertToVersion1_6 and ConvertToVersion1_7 load rows into a DataSet, change them in
 * memory and pass them back through the same adapter. ConvertToVersion1_8 adds signature and
 * status columns, then drops and recreates four stored procedures and records their parameter
 * types in FSPCache. ConvertToVersion1_9 rechains period opening balances so they agree with each
 * financial year balance.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using System.Runtime;

using AccountsManagerInterfaceUnit;
using StoredProcedureCacheUnit;
using AMExtendedTableInfoUnit;
using SortedObjectListUnit;

namespace AccountsDbUnit
{
  /// ----------------------------------------------------------------------------------------- 
  /// <summary>
  /// A class that represents a specific instance of the accounts database.
  /// </summary>
  /// <remarks>
  /// Accounts databases consist of Microsoft Access (.mdb) files with a number of specific tables and 
  /// stored procedures.
  /// The information in these files is managed with interface <see cref="IAccountsManager">IAccountQuery</see> 
  /// and its descendants.
  /// </remarks>
  /// ----------------------------------------------------------------------------------------- 
  public partial class TAccountsDatabase : System.IDisposable
  {
    /// <summary>
    /// Scans every account against every period, collecting one TWrongAccount per key judged equal
    /// by CompareWrongAccount, and only afterwards fixes them; nothing happens when there are no
    /// periods.
    /// </summary>
    internal void ConvertToVersion1_4()
    {
      AccountsManagerInterfaceUnit.IPeriodList vPeriodList;
      AccountsManagerInterfaceUnit.IAccountQuery vAccountQuery;
      AccountsManagerInterfaceUnit.IAccountList vAccountList;
      AccountsManagerInterfaceUnit.IAccount vAccount;
      AccountsManagerInterfaceUnit.IPeriod vPeriod;
      SortedObjectListUnit.TSortedObjectList vWrongAccountList;
      TAccountsDatabase.TWrongAccount vWrongAccount;
      int I;
      int J;
      int vIndex = 0;

      // A fresh, unchanged period query is used to fetch the periods, and the same list later
      // becomes the account query's period list.
      vPeriodList = AccountsManager.GetPeriodList(AccountsManager.NewPeriodQuery());
      if (vPeriodList.Count != 0)
      {
        vAccountQuery = AccountsManager.NewAccountQuery();
        vAccountQuery.PeriodList = vPeriodList;
        vWrongAccountList = new SortedObjectListUnit.TSortedObjectList();
        try
        {
          // With dupIgnore and the compare event set, Search can locate an existing equal entry,
          // so a repeated missing period is added to that entry instead of storing a second
          // object.
          vWrongAccountList.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
          vWrongAccountList.CompareEvent = new SortedObjectListUnit.TCompareEvent(this.CompareWrongAccount);
          vAccountList = AccountsManager.GetAccountList(vAccountQuery);
          for (I = 0; I <= vAccountList.Count - 1; I++)
          {
            vAccount = vAccountList[I];
            for (J = 0; J <= vPeriodList.Count - 1; J++)
            {
              vPeriod = vPeriodList[J];
              // A null period balance is what marks the account as wrong for this period.
              if (vAccount.GetPeriodBalance(vPeriod.UniqueId) == null)
              {
                vWrongAccount = new TAccountsDatabase.TWrongAccount(vAccount, vPeriod);
                // On a match Search sets vIndex to the position of the existing entry, which the
                // next lines use.
                if (vWrongAccountList.Search(vWrongAccount, ref vIndex))
                {
                  // The freshly built object was never added to the list, so it is freed here
                  // before the existing entry receives the missing period number.
                  vWrongAccount.Free();
                  ((TAccountsDatabase.TWrongAccount)vWrongAccountList[vIndex])
                    .AddMissingPeriodNumber(vPeriod.PeriodNumber);
                }
                else
                {
                  vWrongAccountList.Add(vWrongAccount);
                }
              }
            }
          }
          // Fix runs only after the whole scan, so each entry already holds every missing period
          // number collected for it.
          for (I = 0; I <= vWrongAccountList.Count - 1; I++)
          {
            ((TAccountsDatabase.TWrongAccount)vWrongAccountList[I]).Fix(this);
          }
        }
        finally
        {
          // FPeriodLists is a static field of TWrongAccount; it is cleared in the finally block so
          // it is reset even when a fix throws.
          TAccountsDatabase.TWrongAccount.FPeriodLists = null;
          vWrongAccountList.Free();
        }
      }
    }

    /// <summary>
    /// Copies JournalEntryId into JournalEntryOriginalId for rows whose original id is empty,
    /// provided the id passes IsConvertable and is at most 30 characters long.
    /// </summary>
    internal void ConvertToVersion1_6()
    {
      System.Data.DataSet vDataSet;

      // Create the data adapter
      OleDbDataAdapter vNonNameJournalEntryOriginDataAdaper =
        new OleDbDataAdapter
          ("SELECT UniqueId, JournalEntryId, JournalEntryOriginalId FROM JournalEntries" +
          " WHERE JournalEntryOriginalId = '';", FOleDbConnection);
      try
      {
        // Create and fill the dataset
        vDataSet = new System.Data.DataSet();
        try
        {
          // Column indexes used below follow the SELECT list: 0 UniqueId, 1 JournalEntryId, 2
          // JournalEntryOriginalId.
          vNonNameJournalEntryOriginDataAdaper.Fill(vDataSet);
          // Change the datasource
          int vWhile1 = 0;
          int I = vDataSet.Tables[0].Rows.Count - 1;
          int vFor1 = vWhile1;
          if (I >= vFor1)
          {
            I++;
            do
            {
              System.Data.DataRow vRow = vDataSet.Tables[0].Rows[vFor1];
              // The as cast yields null for a DBNull value, which the length test below then
              // treats as length 0.
              string vJournalEntryId = vRow[1] as string;
              if ( // JournalEntryId is convertable, and...
                IsConvertable(vJournalEntryId)
                  // ...is less than or equal to 30 characters
                  && (vJournalEntryId == null ? 0 : vJournalEntryId.Length) <= 30
                )
              {
                // Only the in-memory row changes here; it is written back by the adapter update
                // after the loop.
                vDataSet.Tables[0].Rows[vFor1][2] = vJournalEntryId;
              }
              vFor1++;
            } while (vFor1 != I);
          }
          // The builder is not kept in a variable; constructing it attaches it to the adapter so
          // Update can derive UPDATE commands from the SELECT, which includes the UniqueId key.
          new OleDbCommandBuilder(vNonNameJournalEntryOriginDataAdaper);
          // Only rows changed in the loop are sent; untouched rows stay Unchanged and produce no
          // command.
          vNonNameJournalEntryOriginDataAdaper.Update(vDataSet);
        }
        finally
        {
          vDataSet.Dispose();
        }
      }
      finally
      {
        vNonNameJournalEntryOriginDataAdaper.Dispose();
      }
    }

    /// <summary>
    /// Loads the UniqueId of every Miscellaneous row, removes each row from the loaded table and
    /// passes the DataSet back through the adapter.
    /// </summary>
    internal void ConvertToVersion1_7()
    {
      System.Data.DataSet vDataSet;

      // Create the data adapter
      OleDbDataAdapter vAllRecordsDataAdapter = new OleDbDataAdapter("SELECT UniqueId FROM Miscellaneous;",
                                                                        FOleDbConnection);
      try
      {
        // Create and fill the dataset
        vDataSet = new System.Data.DataSet();
        try
        {
          vAllRecordsDataAdapter.Fill(vDataSet);
          // Remove all records
          int I = vDataSet.Tables[0].Rows.Count - 1;
          // Rows are removed from the last index down to 0 so the indexes still to visit stay
          // valid after each RemoveAt.
          if (I >= 0)
          {
            do
            {
              vDataSet.Tables[0].Rows.RemoveAt(I);
              I--;
            } while (I != -1);
          }
          vAllRecordsDataAdapter.Update(vDataSet);
        }
        finally
        {
          vDataSet.Dispose();
        }
      }
      finally
      {
        vAllRecordsDataAdapter.Dispose();
      }
    }

    /// <summary>
    /// Adds signature and status columns to journal and ledger entries and rebuilds their insert
    /// and update stored procedures to take the new values.
    /// </summary>
    internal void ConvertToVersion1_8()
    {
      // These four strings receive fragments from GetExtendedSPSQL and are overwritten when the
      // second table's fragments are fetched.
      string vExtendedFieldNames = null, vExtendedInsertParams = null, vExtendedInsertValues = null,
        vExtendedUpdateParams = null;

      // Add new fields to JournalEntry
      ExecuteNonQueryCommand("ALTER TABLE JournalEntries" +
                             " ADD COLUMN JournalEntrySignature TEXT(80) WITH COMP NOT NULL;");
      // Add new fields to LedgerEntries
      ExecuteNonQueryCommand("ALTER TABLE LedgerEntries" +
                             " ADD COLUMN LedgerEntrySignature TEXT(80) WITH COMP NOT NULL;");
      // Add new fields to LedgerEntries
      ExecuteNonQueryCommand("ALTER TABLE LedgerEntries" +
                             " ADD COLUMN LedgerEntryStatus TINYINT NOT NULL;");
      // Patch the empty content with an empty string
      ExecuteNonQueryCommand("UPDATE JournalEntries SET JournalEntrySignature = '';");
      // The new columns are declared NOT NULL, so every existing row receives an explicit value.
      ExecuteNonQueryCommand("UPDATE LedgerEntries SET LedgerEntrySignature = '';");
      // Existing ledger entries start with status 0.
      ExecuteNonQueryCommand("UPDATE LedgerEntries SET LedgerEntryStatus = 0;");
      // Drop Stored Procedures
      DropSP("InsertIntoJournalEntries");
      DropSP("UpdateJournalEntries");
      DropSP("InsertIntoLedgerEntries");
      DropSP("UpdateLedgerEntries");

      // Fetches the SQL fragments for the extended fields of JournalEntries, which fill the
      // trailing %s placeholders of the procedures below.
      FExtendedTableList.GetExtendedSPSQL(ref vExtendedFieldNames, ref vExtendedInsertParams,
          ref vExtendedInsertValues, ref vExtendedUpdateParams, "JournalEntries");
      // Add Stored procedures for journalentries
      CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER," +
        " APeriodUniqueId INTEGER, AJournalUniqueId INTEGER," +
        " AJournalEntryOriginUniqueId INTEGER, AJournalEntryId TEXT," +
        " AJournalEntryOriginalId TEXT, AJournalEntryText TEXT, AJournalEntryDate DATETIME," +
        " AJournalEntryRegisteredDate DATETIME, AJournalEntrySignature TEXT, ACancelled BIT %s)" +
        " AS INSERT INTO JournalEntries (UniqueId, PeriodUniqueId, JournalUniqueId," +
        " JournalEntryOriginUniqueId, JournalEntryId, JournalEntryOriginalId, JournalEntryText," +
        " JournalEntryDate, JournalEntryRegisteredDate, JournalEntrySignature, Cancelled %s)" +
        " VALUES (AUniqueId, APeriodUniqueId, AJournalUniqueId, AJournalEntryOriginUniqueId," +
        " AJournalEntryId, AJournalEntryOriginalId, AJournalEntryText, AJournalEntryDate," +
        " AJournalEntryRegisteredDate, AJournalEntrySignature, ACancelled %s);", new object[] { "InsertIntoJournalEntries",
        vExtendedFieldNames, vExtendedInsertParams, vExtendedInsertValues });
      // The eleven types match the eleven fixed procedure parameters in number and order;
      // FExtendedTableList and the table name are passed along with them.
      FSPCache.AddParamArrayToSP("InsertIntoJournalEntries",
        new TPSParamType[]
          {
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptString,
            TPSParamType.psptString,
            TPSParamType.psptString,
            TPSParamType.psptDateTime,
            TPSParamType.psptDateTime,
            TPSParamType.psptString,
            TPSParamType.psptBoolean
          }, this.FExtendedTableList, "JournalEntries");
      // The update procedure uses three placeholders: the name, the field-name fragment for the
      // parameter list and the update fragment for the SET list.
      CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER," +
        " APeriodUniqueId INTEGER, AJournalUniqueId INTEGER," +
        " AJournalEntryOriginUniqueId INTEGER, AJournalEntryId TEXT," +
        " AJournalEntryOriginalId TEXT, AJournalEntryText TEXT," +
        " AJournalEntryDate DATETIME, AJournalEntryRegisteredDate DATETIME, AJournalEntrySignature" +
        " TEXT, ACancelled BIT %s) AS UPDATE JournalEntries SET PeriodUniqueId = APeriodUniqueId," +
        " JournalUniqueId = AJournalUniqueId, JournalEntryOriginUniqueId = AJournalEntryOriginUniqueId," +
        " JournalEntryId = AJournalEntryId, JournalEntryOriginalId = AJournalEntryOriginalId," +
        " JournalEntryText = AJournalEntryText, JournalEntryDate = AJournalEntryDate," +
        " JournalEntryRegisteredDate = AJournalEntryRegisteredDate, JournalEntrySignature = AJournalEntrySignature," +
        " Cancelled = ACancelled %s WHERE UniqueId = AUniqueId;", new object[] { "UpdateJournalEntries", vExtendedFieldNames,
        vExtendedUpdateParams });
      // Same eleven parameter types as the insert procedure, because both declare the same fixed
      // parameters.
      FSPCache.AddParamArrayToSP("UpdateJournalEntries",
        new TPSParamType[]
          {
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptString,
            TPSParamType.psptString,
            TPSParamType.psptString,
            TPSParamType.psptDateTime,
            TPSParamType.psptDateTime,
            TPSParamType.psptString,
            TPSParamType.psptBoolean
          }, this.FExtendedTableList, "JournalEntries");

      // Refreshes the fragments for LedgerEntries, replacing the JournalEntries values used above.
      FExtendedTableList.GetExtendedSPSQL(
        ref vExtendedFieldNames, ref vExtendedInsertParams, ref vExtendedInsertValues, ref vExtendedUpdateParams,
        "LedgerEntries");
      // Add stored procedures for LedgerEntries
      CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER," +
                " AOrderNumberWithinJournalEntry INTEGER, AJournalEntryUniqueId INTEGER," +
                " AAccountUniqueId INTEGER, ALedgerEntryText TEXT, ALedgerEntryDate DATETIME, AAmount MONEY," +
                " ALedgerEntrySignature TEXT, ALedgerEntryStatus TINYINT, AQuantity MONEY %s)" +
                " AS INSERT INTO LedgerEntries (UniqueId, OrderNumberWithinJournalEntry, JournalEntryUniqueId," +
                " AccountUniqueId, LedgerEntryText, LedgerEntryDate, Amount, LedgerEntrySignature, LedgerEntryStatus, Quantity %s)" +
                " VALUES (AUniqueId, AOrderNumberWithinJournalEntry, AJournalEntryUniqueId," +
                " AAccountUniqueId, ALedgerEntryText, ALedgerEntryDate, AAmount, ALedgerEntrySignature," +
                " ALedgerEntryStatus, AQuantity %s);", new object[] { "InsertIntoLedgerEntries", vExtendedFieldNames,
        vExtendedInsertParams, vExtendedInsertValues });
      // Ten types for the ten fixed parameters; MONEY maps to psptCurrency and TINYINT to
      // psptByte.
      FSPCache.AddParamArrayToSP("InsertIntoLedgerEntries",
        new TPSParamType[]
          {
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptString,
            TPSParamType.psptDateTime,
            TPSParamType.psptCurrency,
            TPSParamType.psptString,
            TPSParamType.psptByte,
            TPSParamType.psptCurrency
          }, this.FExtendedTableList, "LedgerEntries");
      // Same parameter declarations as the ledger insert procedure, updating by UniqueId.
      CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, " +
        "AJournalEntryUniqueId INTEGER, AAccountUniqueId INTEGER, ALedgerEntryText TEXT," +
        " ALedgerEntryDate DATETIME, AAmount MONEY, ALedgerEntrySignature TEXT, ALedgerEntryStatus TINYINT," +
        " AQuantity MONEY %s) AS UPDATE LedgerEntries SET OrderNumberWithinJournalEntry = AOrderNumberWithinJournalEntry," +
        " JournalEntryUniqueId = AJournalEntryUniqueId, AccountUniqueId = AAccountUniqueId," +
        " LedgerEntryText = ALedgerEntryText, LedgerEntryDate = ALedgerEntryDate, Amount = AAmount," +
        " LedgerEntrySignature = ALedgerEntrySignature, LedgerEntryStatus = ALedgerEntryStatus, Quantity = AQuantity" +
        " %s WHERE UniqueId = AUniqueId;", new object[] { "UpdateLedgerEntries", vExtendedFieldNames, vExtendedUpdateParams });
      // Must mirror the ten parameter types of the ledger insert procedure, since the declared
      // parameters are identical.
      FSPCache.AddParamArrayToSP("UpdateLedgerEntries",
        new TPSParamType[]
          {
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptInteger,
            TPSParamType.psptString,
            TPSParamType.psptDateTime,
            TPSParamType.psptCurrency,
            TPSParamType.psptString,
            TPSParamType.psptByte,
            TPSParamType.psptCurrency
          }, this.FExtendedTableList, "LedgerEntries");
    }

    /// <summary>
    /// For each financial year balance, walks that year's period balances for the same account in
    /// order and rebuilds the chain of opening balances; any remaining difference at the year end
    /// period goes into UnknownLedgerEntriesBalance. Example: a year with opening 100 and ledger 50
    /// ends at 150; periods P1 (opening 90, ledger 30) and P2 (ledger 10, year end) become P1
    /// opening 100, P2 opening 130, and P2's unknown balance rises by 10.
    /// </summary>
    internal void ConvertToVersion1_9()
    {
      System.Data.DataSet vBalanceDataSet;
      System.Data.DataRow vBalanceRow;
      System.Data.DataSet vPeriodBalancesDataSet;
      System.Data.DataRow vPeriodBalanceRow;
      int vFinancialYearUniqueId;
      Borland.Delphi.TDateTime vEndDate;
      int vAccountUniqueId;
      Borland.Delphi.Currency vOpeningBalance;
      Borland.Delphi.Currency vLedgerEntriesBalance;
      Borland.Delphi.Currency vUnknownLedgerEntriesBalance;
      Borland.Delphi.Currency vFinalLedgerEntriesBalance;
      bool vIsFirstRecord;
      bool vOpeningBalanceHasBeenAdjusted;
      Borland.Delphi.Currency vNewOpeningBalance;


      OleDbDataAdapter vFinancialYearBalanceAdapter =
        new OleDbDataAdapter("SELECT fy.EndDate, fyb.FinancialYearUniqueId, fyb.AccountUniqueId, fyb.OpeningBalance," +
                              " fyb.LedgerEntriesBalance, fyb.UnknownLedgerEntriesBalance" +
                              " FROM FinancialYears fy INNER JOIN FinancialYearBalances fyb" +
                              " ON fy.UniqueId = fyb.FinancialYearUniqueId" +
                              " ORDER BY FinancialYearUniqueId, AccountUniqueId;",
          this.FOleDbConnection);

      // The running balance below relies on this ordering: within one year and account, periods
      // arrive by OrderNumberWithinFinancialYear.
      OleDbDataAdapter vPeriodBalanceAdapter =
        new OleDbDataAdapter("SELECT p.FinancialYearUniqueId, p.OrderNumberWithinFinancialYear, p.EndDate," +
                              " pb.UniqueId, pb.PeriodUniqueId, pb.AccountUniqueId," +
                              " pb.OpeningBalance, pb.LedgerEntriesBalance, pb.UnknownLedgerEntriesBalance" +
                              " FROM Periods AS p INNER JOIN PeriodBalances AS pb" +
                              " ON p.UniqueId = pb.PeriodUniqueId" +
                              " ORDER BY p.FinancialYearUniqueId, pb.AccountUniqueId, p.OrderNumberWithinFinancialYear;",
          this.FOleDbConnection);
      try
      {
        vBalanceDataSet = new System.Data.DataSet();
        vPeriodBalancesDataSet = new System.Data.DataSet();
        try
        {
          vFinancialYearBalanceAdapter.Fill(vBalanceDataSet);
          vPeriodBalanceAdapter.Fill(vPeriodBalancesDataSet);

          int vWhile2 = 0;
          int I = vBalanceDataSet.Tables[0].Rows.Count - 1;
          int vFor2 = vWhile2;
          if (I >= vFor2)
          {
            I++;
            do
            {
              vBalanceRow = vBalanceDataSet.Tables[0].Rows[vFor2];
              // The direct casts assume no column in the joined row is DBNull; a null value would
              // throw InvalidCastException.
              vEndDate = (Borland.Delphi.TDateTime)(System.DateTime)vBalanceRow[0];
              vFinancialYearUniqueId = (int)vBalanceRow[1];
              vAccountUniqueId = (int)vBalanceRow[2];
              vOpeningBalance = (Borland.Delphi.Currency)(decimal)vBalanceRow[3];
              vLedgerEntriesBalance = (Borland.Delphi.Currency)(decimal)vBalanceRow[4];
              vUnknownLedgerEntriesBalance = (Borland.Delphi.Currency)(decimal)vBalanceRow[5];
              // The year's closing balance, which the year end period must reach.
              vFinalLedgerEntriesBalance = vOpeningBalance + vLedgerEntriesBalance +
                                           vUnknownLedgerEntriesBalance;

              // These are reset for each year balance, so every year and account pair starts its
              // chain afresh.
              vIsFirstRecord = true;
              vOpeningBalanceHasBeenAdjusted = false;
              vNewOpeningBalance = (Borland.Delphi.Currency)0;
              int vWhile1 = 0;
              // The inner loop scans all period balances for every year balance and filters them
              // by year and account below.
              int J = vPeriodBalancesDataSet.Tables[0].Rows.Count - 1;
              int vFor1 = vWhile1;
              if (J >= vFor1)
              {
                J++;
                do
                {
                  vPeriodBalanceRow = vPeriodBalancesDataSet.Tables[0].Rows[vFor1];
                  if ((vFinancialYearUniqueId == (int)vPeriodBalanceRow[0]) &&
                      (vAccountUniqueId == (int)vPeriodBalanceRow[5]))
                  {
                    // Only the first matching period decides whether the chain is rewritten: if
                    // its stored opening already equals the year opening, no opening in that chain
                    // is changed.
                    if (vIsFirstRecord)
                    {
                      // Patch the new opening balance. The very first record must have the same opening balance
                      vOpeningBalanceHasBeenAdjusted = (vOpeningBalance != (Borland.Delphi.Currency)(decimal)vPeriodBalanceRow[6]);
                      vNewOpeningBalance = vOpeningBalance;
                    }
                    if (vOpeningBalanceHasBeenAdjusted)
                    {
                      // We have to change the opening balance
                      vPeriodBalancesDataSet.Tables[0].Rows[vFor1][6] = vNewOpeningBalance;
                    }
                    // Adds the period's ledger and unknown balances to the running total, which
                    // becomes the next period's opening.
                    vNewOpeningBalance = vNewOpeningBalance + (Borland.Delphi.Currency)(decimal)vPeriodBalanceRow[7] +
                                         (Borland.Delphi.Currency)(decimal)vPeriodBalanceRow[8];
                    // Only the period ending on the year's end date takes the difference, so the
                    // chain's final total matches vFinalLedgerEntriesBalance.
                    if ((vEndDate == (Borland.Delphi.TDateTime)(System.DateTime)vPeriodBalanceRow[2]) &&
                        (vNewOpeningBalance != vFinalLedgerEntriesBalance))
                    {
                      vPeriodBalancesDataSet.Tables[0].Rows[vFor1][8] = (Borland.Delphi.Currency)(decimal)vPeriodBalanceRow[8] +
                                                                                      (vFinalLedgerEntriesBalance -
                                                                                       vNewOpeningBalance);
                    }
                    // Later matching periods take the running balance instead of being compared
                    // against the year opening.
                    vIsFirstRecord = false;
                  }
                  vFor1++;
                } while (vFor1 != J);
              }
              vFor2++;
            } while (vFor2 != I);
          }
          // OleDb binds ? placeholders by position, so the parameters must be added in the order
          // OpeningBalance, UnknownLedgerEntriesBalance, UniqueId.
          vPeriodBalanceAdapter.UpdateCommand = new OleDbCommand(
            "UPDATE PeriodBalances SET OpeningBalance = ?, UnknownLedgerEntriesBalance = ?" +
            " WHERE UniqueId = ?;", this.FOleDbConnection);
          // Size 0 and the source column name make each parameter take its value from the matching
          // column of the changed row.
          vPeriodBalanceAdapter.UpdateCommand.Parameters.Add("OpeningBalance", OleDbType.Currency, 0, "OpeningBalance");
          vPeriodBalanceAdapter.UpdateCommand.Parameters.Add("UnknownLedgerEntriesBalance", OleDbType.Currency, 0,
                                                             "UnknownLedgerEntriesBalance");
          vPeriodBalanceAdapter.UpdateCommand.Parameters.Add("UniqueId", OleDbType.Integer, 0, "UniqueId");
          // Only rows modified in the loops are sent through this update command.
          vPeriodBalanceAdapter.Update(vPeriodBalancesDataSet);
        }
        finally
        {
          // Both DataSets are disposed in the finally block even if a fill, a cast or the update
          // fails.
          vBalanceDataSet.Dispose();
          vPeriodBalancesDataSet.Dispose();
        }
      }
      finally
      {
        // The adapters are disposed last, in the outer finally, after the DataSets.
        vFinancialYearBalanceAdapter.Dispose();
        vPeriodBalanceAdapter.Dispose();
      }
    }
  }
}
