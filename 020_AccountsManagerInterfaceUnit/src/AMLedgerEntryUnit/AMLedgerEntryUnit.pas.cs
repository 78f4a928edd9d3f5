/*
 * Holds the filter and sort settings for a ledger-entry lookup and turns them into one SQL SELECT
 * statement through GetCommandText. Callers fill the settings through the ILedgerEntryQuery
 * interface, and each interface member forwards to an internal method of the same name that reads
 * or writes a single field. An id of -1 or a date of zero means that criterion adds no condition,
 * so a fresh instance selects every entry whose status is normal or added. The static GetInstance
 * goes from the interface back to the concrete object through IGetInstance, which gives code here
 * access to the internal members such as GetCommandText.
 */
using System;

using Borland.Vcl;
using Borland.Delphi;

namespace AMLedgerEntryUnit
{
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;

using AccountsManagerInterfaceUnit;

[Borland.Delphi.TUnitNameAttribute("AMLedgerEntryUnit")]
public partial class TLedgerEntryQuery : AccountsManagerInterfaceUnit.ILedgerEntryQuery, AMConstantsUnit.IGetInstance

{

  /// <summary>
  /// Is -1 when unset. Any other value restricts the query to one entry and also drops the ORDER BY
  /// clause, since at most one row is expected.
  /// </summary>
  internal int FLedgerEntryUniqueId;

  internal int FJournalEntryUniqueId;

  /// <summary>
  /// Is -1 when unset. Otherwise it becomes an AccountUniqueId equality condition.
  /// </summary>
  internal int FAccountUniqueId;

  /// <summary>
  /// Is -1 when unset. Any other value switches the base query to the join with
  /// LedgerEntryObjectAssociations as well as adding its own condition.
  /// </summary>
  internal int FAccountingObjectUniqueId;

  /// <summary>
  /// Together with FLedgerEntryDateUpTo, this forms the date range, where a zero value leaves that
  /// end of the range open.
  /// </summary>
  internal Borland.Delphi.TDateTime FLedgerEntryDateAsFrom;

  internal Borland.Delphi.TDateTime FLedgerEntryDateUpTo;

  internal string FAmounts;

  /// <summary>
  /// Starts as normal plus added, and is turned into a LedgerEntryStatus condition by
  /// SetOfLedgerEntryStatusToSqlStr.
  /// </summary>
  internal AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus FSetOfLedgerEntryStatus;

  internal AccountsManagerInterfaceUnit.TLedgerEntrySortOrder FSortOrder;

  internal AccountsManagerInterfaceUnit.TSortDirection FSortDirection;

  internal int GetLedgerEntryUniqueId()
  {
    return this.FLedgerEntryUniqueId;
  }

  /// <summary>
  /// These explicit interface members add no logic. They exist so the same settings can be reached
  /// through ILedgerEntryQuery and, inside the assembly, through the internal methods.
  /// </summary>
  int AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetLedgerEntryUniqueId()
  {
    return this.GetLedgerEntryUniqueId();
  }

  internal void SetLedgerEntryUniqueId(int ALedgerEntryUniqueId)
  {
    FLedgerEntryUniqueId = ALedgerEntryUniqueId;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetLedgerEntryUniqueId(int ALedgerEntryUniqueId)
  {
    this.SetLedgerEntryUniqueId(ALedgerEntryUniqueId);
  }

  internal int GetJournalEntryUniqueId()
  {
    return this.FJournalEntryUniqueId;
  }

  int AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetJournalEntryUniqueId()
  {
    return this.GetJournalEntryUniqueId();
  }

  internal void SetJournalEntryUniqueId(int AJournalEntryUniqueId)
  {
    FJournalEntryUniqueId = AJournalEntryUniqueId;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetJournalEntryUniqueId(int AJournalEntryUniqueId)
  {
    this.SetJournalEntryUniqueId(AJournalEntryUniqueId);
  }

  internal int GetAccountUniqueId()
  {
    return this.FAccountUniqueId;
  }

  int AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetAccountUniqueId()
  {
    return this.GetAccountUniqueId();
  }

  internal void SetAccountUniqueId([System.Runtime.InteropServices.In] int AAccountUniqueId)
  {
    FAccountUniqueId = AAccountUniqueId;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetAccountUniqueId(int AAccountUniqueId)
  {
    this.SetAccountUniqueId(AAccountUniqueId);
  }

  internal int GetAccountingObjectUniqueId()
  {
    return this.FAccountingObjectUniqueId;
  }

  int AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetAccountingObjectUniqueId()
  {
    return this.GetAccountingObjectUniqueId();
  }

  internal void SetAccountingObjectUniqueId([System.Runtime.InteropServices.In] int AAccountingObjectUniqueId)
  {
    FAccountingObjectUniqueId = AAccountingObjectUniqueId;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetAccountingObjectUniqueId(int AAccountingObjectUniqueId)
  {
    this.SetAccountingObjectUniqueId(AAccountingObjectUniqueId);
  }

  [return: Borland.Delphi.TDate]
  internal Borland.Delphi.TDateTime GetLedgerEntryDateAsFrom()
  {
    return this.FLedgerEntryDateAsFrom;
  }

  Borland.Delphi.TDateTime AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetLedgerEntryDateAsFrom()
  {
    return this.GetLedgerEntryDateAsFrom();
  }

  internal void SetLedgerEntryDateAsFrom([Borland.Delphi.TDate] Borland.Delphi.TDateTime ADate)
  {
    FLedgerEntryDateAsFrom = ADate;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetLedgerEntryDateAsFrom(Borland.Delphi.TDateTime ADate)
  {
    this.SetLedgerEntryDateAsFrom(ADate);
  }

  [return: Borland.Delphi.TDate]
  internal Borland.Delphi.TDateTime GetLedgerEntryDateUpTo()
  {
    return this.FLedgerEntryDateUpTo;
  }

  Borland.Delphi.TDateTime AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetLedgerEntryDateUpTo()
  {
    return this.GetLedgerEntryDateUpTo();
  }

  internal void SetLedgerEntryDateUpTo([Borland.Delphi.TDate] Borland.Delphi.TDateTime ADate)
  {
    FLedgerEntryDateUpTo = ADate;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetLedgerEntryDateUpTo(Borland.Delphi.TDateTime ADate)
  {
    this.SetLedgerEntryDateUpTo(ADate);
  }

  internal string GetAmounts()
  {
    return this.FAmounts;
  }

  string AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetAmounts()
  {
    return this.GetAmounts();
  }

  internal void SetAmounts([System.Runtime.InteropServices.In] string AAmounts)
  {
    FAmounts = AAmounts;
    throw new System.Exception("TLedgerEntryQuery.SetAmounts: Amounts is not used/implemented yet.");
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetAmounts(string AAmounts)
  {
    this.SetAmounts(AAmounts);
  }

  internal AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus GetSetOfLedgerEntryStatus()
  {
    return this.FSetOfLedgerEntryStatus;
  }

  AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetSetOfLedgerEntryStatus()
  {
    return this.GetSetOfLedgerEntryStatus();
  }

  internal void SetSetOfLedgerEntryStatus(AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus)
  {
    FSetOfLedgerEntryStatus = ASetOfLedgerEntryStatus;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetSetOfLedgerEntryStatus(AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus)
  {
    this.SetSetOfLedgerEntryStatus(ASetOfLedgerEntryStatus);
  }

  internal AccountsManagerInterfaceUnit.TLedgerEntrySortOrder GetSortOrder()
  {
    return this.FSortOrder;
  }

  AccountsManagerInterfaceUnit.TLedgerEntrySortOrder AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetSortOrder()
  {
    return this.GetSortOrder();
  }

  internal void SetSortOrder(AccountsManagerInterfaceUnit.TLedgerEntrySortOrder Value)
  {
    FSortOrder = Value;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetSortOrder(AccountsManagerInterfaceUnit.TLedgerEntrySortOrder Value)
  {
    this.SetSortOrder(Value);
  }

  internal AccountsManagerInterfaceUnit.TSortDirection GetSortDirection()
  {
    return this.FSortDirection;
  }

  AccountsManagerInterfaceUnit.TSortDirection AccountsManagerInterfaceUnit.ILedgerEntryQuery.GetSortDirection()
  {
    return this.GetSortDirection();
  }

  internal void SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection Value)
  {
    FSortDirection = Value;
  }
  void AccountsManagerInterfaceUnit.ILedgerEntryQuery.SetSortDirection(AccountsManagerInterfaceUnit.TSortDirection Value)
  {
    this.SetSortDirection(Value);
  }

  internal object GetInstance()
  {
    return this;
  }

  object AMConstantsUnit.IGetInstance.GetInstance()
  {
    return this.GetInstance();
  }

  /// <summary>
  /// Builds the statement in a fixed order: base SELECT, then WHERE conditions for the ids, dates
  /// and status, then ORDER BY, then a closing semicolon. Nothing is cached, so each call reflects
  /// the fields as they stand at that moment.
  /// </summary>
  internal string GetCommandText()
  {
    string Result = default(string);
    bool IsFirst = true;
    string Conditions = "";
    string SetStatusCondition = default(string);
    // The join is added exactly when the accounting-object filter is active, matching the
    // AccountingObjectUniqueId condition added below. Otherwise only the LE table is read.
    if (FAccountingObjectUniqueId != -1)
    {
      Result = "SELECT * FROM LedgerEntries LE INNER JOIN LedgerEntryObjectAssociations LEOA ON LE.UniqueId = LEOA.LedgerEntryUniqueId";
    }
    else
    {
      Result = "SELECT * FROM LedgerEntries LE";
    }
    // IsFirst is passed by reference to every AddToSqlString call, so the same flag carries
    // through all the conditions in the order they are added here. For example,
    // FLedgerEntryUniqueId = 5 yields the fragment "LE.UniqueId = 5".
    if (FLedgerEntryUniqueId != -1)
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("LE.UniqueId = %d", new object[] { FLedgerEntryUniqueId }), ref IsFirst);
    }
    if (FJournalEntryUniqueId != -1)
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("JournalEntryUniqueId = %d", new object[] { FJournalEntryUniqueId }), ref IsFirst);
    }
    if (FAccountUniqueId != -1)
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("AccountUniqueId = %d", new object[] { FAccountUniqueId }), ref IsFirst);
    }
    if (FAccountingObjectUniqueId != -1)
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("AccountingObjectUniqueId = %d", new object[] { FAccountingObjectUniqueId }), ref IsFirst);
    }
    // The four date cases are: only from set gives ">=", only up-to set gives "<=", both set gives
    // "=" or BETWEEN, and both zero adds nothing. For example, from and up-to on the same day
    // produce "(LedgerEntryDate = d)" rather than a BETWEEN over one day.
    if (FLedgerEntryDateAsFrom != ((Borland.Delphi.TDateTime)0) && FLedgerEntryDateUpTo == ((Borland.Delphi.TDateTime)0))
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("LedgerEntryDate >= %s", new object[] { AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FLedgerEntryDateAsFrom) }), ref IsFirst);
    }
    else if (FLedgerEntryDateAsFrom == ((Borland.Delphi.TDateTime)0) && FLedgerEntryDateUpTo != ((Borland.Delphi.TDateTime)0))
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("LedgerEntryDate <= %s", new object[] { AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FLedgerEntryDateUpTo) }), ref IsFirst);
    }
    else if (FLedgerEntryDateAsFrom != ((Borland.Delphi.TDateTime)0) && FLedgerEntryDateUpTo != ((Borland.Delphi.TDateTime)0))
    {
      // BETWEEN is inclusive at both ends. From later than up-to is passed through as given.
      if (FLedgerEntryDateAsFrom == FLedgerEntryDateUpTo)
      {
        Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("(LedgerEntryDate = %s)", new object[] { AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FLedgerEntryDateAsFrom) }), ref IsFirst);
      }
      else
      {
        Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("(LedgerEntryDate BETWEEN %s AND %s)", new object[] { AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FLedgerEntryDateAsFrom), AccountsDbUnit.TAccountsDatabase.DateToSqlStr(FLedgerEntryDateUpTo) }), ref IsFirst);
      }
    }
    // An empty string from the helper means the status set gives no restriction, so no status
    // condition is added. Otherwise the helper's text follows the column name inside parentheses.
    SetStatusCondition = AMMiscellaneousRoutinesUnit.TMiscRoutines.SetOfLedgerEntryStatusToSqlStr(FSetOfLedgerEntryStatus);
    if (SetStatusCondition != Borland.Vcl.Units.SysUtils.EmptyStr)
    {
      Conditions = AMMiscellaneousRoutinesUnit.TMiscRoutines.AddToSqlString(Conditions, Borland.Vcl.Units.SysUtils.Format("(LedgerEntryStatus %s)", new object[] { SetStatusCondition }), ref IsFirst);
    }
    // WHERE is written only when at least one condition exists. This is why a query with every
    // filter unset and no status text is a plain SELECT.
    if (Conditions != Borland.Vcl.Units.SysUtils.EmptyStr)
    {
      Result = Result + " WHERE " + Conditions;
    }
    // A lookup by ledger entry id skips sorting entirely, whatever FSortOrder holds.
    if (FLedgerEntryUniqueId != -1)
    {
      Result = Result + ";";
    }
    else
    {
      Result = Result + GetOrderByCommandText() + ";";
    }
    return Result;
  }

  /// <summary>
  /// Returns either an empty string or a clause with a leading space, so the result can be appended
  /// straight after the WHERE part.
  /// </summary>
  internal string GetOrderByCommandText()
  {
    string Result = default(string);
    // An order whose underlying value is 0 skips both the switch and the Format call and returns
    // an empty string.
    if ((int)FSortOrder != 0)
    {
      // Each template keeps a %s placeholder for the direction, which the Format calls below fill
      // in.
      switch (FSortOrder)
      {
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoUniqueId: 
        
          Result = " ORDER BY LE.UniqueId %s";
          break;
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoOrderNumberWithinJournalEntry: 
        
          Result = " ORDER BY OrderNumberWithinJournalEntry %s";
          break;
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoLedgerEntryText: 
        
          Result = " ORDER BY LedgerEntryText %s";
          break;
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoLedgerEntryDate: 
        
          Result = " ORDER BY LedgerEntryDate %s";
          break;
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoAmount: 
        
          Result = " ORDER BY Amount %s";
          break;
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoLedgerEntrySignature: 
        
          Result = " ORDER BY LedgerEntrySignature %s";
          break;
        // lesoComment and lesoUnspecified both give an empty clause, and Format on an empty
        // template stays empty.
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoComment: 
        
          Result = "";
          break;
        case AccountsManagerInterfaceUnit.TLedgerEntrySortOrder.lesoUnspecified: 
        
        default: 
          Result = "";
          break;
      }
      // Only sdDescending adds DESC. Any other direction fills the placeholder with nothing, which
      // leaves the database's default ascending order. For example, lesoAmount with sdDescending
      // gives " ORDER BY Amount DESC".
      if (FSortDirection == AccountsManagerInterfaceUnit.TSortDirection.sdDescending)
      {
        Result = Borland.Vcl.Units.SysUtils.Format(Result, new object[] { "DESC" });
      }
      else
      {
        Result = Borland.Vcl.Units.SysUtils.Format(Result, new object[] { "" });
      }
    }
    else
    {
      Result = "";
    }
    return Result;
  }

  /// <summary>
  /// Sets every id filter to -1 and both dates to zero so that no condition is active. FSortOrder
  /// and FSortDirection keep their zero defaults, and FAmounts stays null.
  /// </summary>
  public TLedgerEntryQuery()
      : base()
  {
    FLedgerEntryUniqueId = -1;
    FJournalEntryUniqueId = -1;
    FLedgerEntryDateAsFrom = ((Borland.Delphi.TDateTime)0);
    FLedgerEntryDateUpTo = ((Borland.Delphi.TDateTime)0);
    FSetOfLedgerEntryStatus = AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus.lesNormal | AccountsManagerInterfaceUnit.TSetOfLedgerEntryStatus.lesAdded;
    FAccountUniqueId = -1;
    FAccountingObjectUniqueId = -1;
  }

  /// <summary>
  /// Goes from the interface to the concrete class by way of IGetInstance. An object that does not
  /// implement IGetInstance, or whose GetInstance returns something other than a TLedgerEntryQuery,
  /// raises InvalidCastException. A null argument raises NullReferenceException when GetInstance is
  /// called on it.
  /// </summary>
  public static TLedgerEntryQuery GetInstance(AccountsManagerInterfaceUnit.ILedgerEntryQuery LedgerEntryQuery)
  {
    return (TLedgerEntryQuery)((AMConstantsUnit.IGetInstance)(LedgerEntryQuery)).GetInstance();
  }
}

}
