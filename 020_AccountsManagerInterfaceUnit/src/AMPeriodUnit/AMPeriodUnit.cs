/*
 * Represents one accounting period of a financial year and stores it in the database's Periods
 * table. Instances are filled from a data reader row, from explicit values or by copying another
 * instance. Callers reach the concrete object behind an IPeriod through GetInstance. The static
 * add, modify and delete paths check DB.Cache first and throw when it holds the period or
 * financial year involved. ValidateFinancialYearPeriods reshapes the periods of a financial year
 * after its dates change: it deletes journal entries dated after the new end, moves the opening
 * entries, drops the periods it is told to drop and then updates balances.
 */
using System;
using System.Collections.Generic ;

namespace AMPeriodUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using System.Runtime.InteropServices;
  using AccountsDbUnit;
  using AMConstantsUnit;
  using AccountsManagerInterfaceUnit;
  using AMBaseClassUnit;
  using SortedObjectListUnit;
  using AMBalanceUnit;
  using HighestUsedUniqueIdsUnit;

  [TUnitName("AMPeriodUnit")]
	public partial class TPeriod : TBaseItemClass, IPeriod, IExtendedTableInfo {

		/// <summary>
		/// Keys the row in Periods; -1 when the item is built without a reader row.
		/// </summary>
		internal int FUniqueId;
		internal int FFinancialYearUniqueId;
		/// <summary>
		/// Position within the financial year, read from OrderNumberWithinFinancialYear; as an
		/// sbyte it holds only -128 to 127.
		/// </summary>
		internal sbyte FPeriodNumber;
		/// <summary>
		/// Both dates are 0 on an item built without a reader row.
		/// </summary>
		internal TDateTime FBeginDate;
		internal TDateTime FEndDate;

    /// <summary>
    /// Its single value is the default of the search-item constructor's last parameter.
    /// </summary>
    public enum TSearchItemDummy : byte {
      sidDummy					= 0x0
    }

		internal int GetUniqueId(){
      return FUniqueId;
		}

    int IPeriod.GetUniqueId() { return this.GetUniqueId() ; }

		internal int GetFinancialYearUniqueId(){
      return FFinancialYearUniqueId;
		}
  	
    int IPeriod.GetFinancialYearUniqueId() { return this.GetFinancialYearUniqueId() ; }

    [return: TDate]
    internal TDateTime GetBeginDate(){
      return FBeginDate;
		}
  	
    TDateTime IPeriod.GetBeginDate() { return this.GetBeginDate() ; }
    
    [return: TDate]
    internal TDateTime GetEndDate(){
      return FEndDate;
		}

    TDateTime IPeriod.GetEndDate() { return this.GetEndDate() ; }

    internal sbyte GetPeriodNumber(){
      return FPeriodNumber;
		}
  	
    sbyte IPeriod.GetPeriodNumber() { return this.GetPeriodNumber() ; }

    /// <summary>
    /// Delegates to FExtendedTableInfo, so this depends on that field still being set; Dispose
    /// clears it.
    /// </summary>
    internal IExtendedFieldInfo GetExtendedField([In]string FieldName){
      return FExtendedTableInfo.GetField(FieldName);
		}

    IExtendedFieldInfo IExtendedTableInfo.GetExtendedField(string FieldName) { return this.GetExtendedField(FieldName) ; }
  	
    /// <summary>
    /// Sends only the unique id and the two dates, plus the extended fields, to the UpdatePeriods
    /// stored procedure; the financial year and period number are not written. While the cache is
    /// active, a cached period is refused.
    /// </summary>
    internal void ModifyPeriod(TAccountsDatabase DB){
      if ( DB.Cache.Active && DB.Cache.PeriodCached(FUniqueId) ) {
        throw new Exception("TPeriod.ModifyPeriod: Not allowed to modify a cached period.");
      } 
  
      TDateTime BeginDate = FBeginDate; 
      TDateTime EndDate = FEndDate;
      DB.ExecuteStoredProc("UpdatePeriods", new object[] { FUniqueId, BeginDate, EndDate }, FExtendedTableInfo);
		}

    // Creates an item that only carries a unique id. The dummy parameter gives this constructor
    // a signature of its own.
    [TIdentifier("CreateSearchItemByUniqueId")]
    internal TPeriod(int aUniqueId, [In][DefaultParameterValue(TSearchItemDummy.sidDummy)] TSearchItemDummy _) : base(null, "") {
      FUniqueId = aUniqueId;
    }  // TPeriod.Create

    /// <summary>
    /// Both bounds are inclusive: with BeginDate equal to EndDate, every entry dated that day is
    /// removed. The two dates bind to the ? markers in order.
    /// </summary>
    internal static void DeleteJournalEntriesBetweenDates(TAccountsDatabase DB, TDateTime BeginDate, TDateTime EndDate) {
        DB.ExecuteNonQueryCommand("DELETE FROM JournalEntries WHERE ((? <= JournalEntryDate) AND (JournalEntryDate <= ?));", new object[] { BeginDate, EndDate });
    }  // DeleteJournalEntriesBetweenDates

    /// <summary>
    /// Reader must be positioned on a row. Each column is unboxed to its exact type, so
    /// OrderNumberWithinFinancialYear must come back as a 16-bit integer and the dates as DateTime,
    /// or the cast throws. The short is then narrowed to sbyte.
    /// </summary>
    public TPeriod(TAccountsDatabase DB, [DefaultParameterValue(null)] System.Data.OleDb.OleDbDataReader Reader) : base(DB, "Periods"){
      if (Reader != null) {
        FUniqueId = (int) Reader["UniqueId"];
        FFinancialYearUniqueId = (int) Reader["FinancialYearUniqueId"];
        FPeriodNumber = (sbyte) (short) Reader["OrderNumberWithinFinancialYear"];
        FBeginDate = (TDateTime) (DateTime) Reader["BeginDate"];
        FEndDate = (TDateTime) (DateTime) Reader["EndDate"];
        FExtendedTableInfo.InitializeExtendedFields(Reader);
      } else {
        FUniqueId = -1;
        FFinancialYearUniqueId = -1;
        FPeriodNumber = -1;
        FBeginDate = 0;
        FEndDate = 0;
        FExtendedTableInfo.InitializeExtendedFields(null);
      }
    }  // TPeriod.Create

    /// <summary>
    /// Takes every value from the caller; the allocating AddPeriod builds new periods through this
    /// constructor before storing them.
    /// </summary>
    public TPeriod(TAccountsDatabase DB, int AUniqueId, int AFinancialYearUniqueId, sbyte APeriodNumber,
                    [TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate
                  ) : base(DB, "Periods"){
      FUniqueId = AUniqueId;
      FFinancialYearUniqueId = AFinancialYearUniqueId;
      FPeriodNumber = APeriodNumber;
      FBeginDate = ABeginDate;
      FEndDate = AEndDate;
    }  // TPeriod.Create

    /// <summary>
    /// Leaves the period fields at their defaults; CreateCopy uses this form and then fills the
    /// fields through Assign.
    /// </summary>
    public TPeriod([In][IInterface] object aAccountsManager, [In] string TableName) : base(aAccountsManager, TableName) {
    }  // TPeriod.Create

    public TPeriod(TAccountsDatabase DB, [In] string TableName) : base(DB, TableName) {
    }  // TPeriod.Create

    /// <summary>
    /// Disposed_ makes repeated calls do nothing; FExtendedTableInfo is dropped before the base
    /// class disposes.
    /// </summary>
    public override void  Dispose(){
      if (!Disposed_) {  // Called in order to destroy the associated interface.
        FExtendedTableInfo = null;
        base.Dispose();
        Disposed_ = true;
      }
		}

    /// <summary>
    /// Builds a fresh TPeriod on the same accounts manager and copies the base and period fields
    /// into it through Assign. Changes to the copy therefore do not reach this object's fields.
    /// </summary>
    [return: IInterface]
    public override object CreateCopy() {
      IPeriod Result = new TPeriod(FAccountsManager, "Periods");
      GetInstance(Result).Assign(this);
      return Result;
		}
    

    /// <summary>
    /// Copies the base data first, then the period fields. Source must be a TPeriod; otherwise the
    /// cast throws after base.Assign has already run.
    /// </summary>
    public override void Assign(TBaseItemClass Source) {
      base.Assign(Source);
    	TPeriod @with = (TPeriod) Source;
        FUniqueId            = @with.FUniqueId;
        FFinancialYearUniqueId = @with.FFinancialYearUniqueId;
        FPeriodNumber      = @with.FPeriodNumber;
        FBeginDate              = @with.FBeginDate;
        FEndDate                = @with.FEndDate;
    }  // TPeriod.Assign

    /// <summary>
    /// Inserts an already built period under its own unique id and allocates no new one. Unlike the
    /// other overload, it refuses whenever the cache is active, whatever financial year the period
    /// belongs to.
    /// </summary>
    public static void AddPeriod(IPeriod Period, TAccountsDatabase DB) {
      if (DB.Cache.Active) { 
        throw new Exception("TPeriod.AddPeriod: This method is not allowed when the cache is active.");
      }        

      TDateTime BeginDate = Period.BeginDate;
      TDateTime EndDate = Period.EndDate;
      DB.ExecuteStoredProc("InsertIntoPeriods", new object[] { Period.UniqueId, Period.FinancialYearUniqueId, Period.PeriodNumber, BeginDate, EndDate }, GetInstance(Period).FExtendedTableInfo);
    }  // TPeriod.AddPeriod
    

  /// <summary>
  /// Takes the next period id from DB, builds the object and inserts it through InsertIntoPeriods.
  /// Only a cached financial year blocks this call. The returned object is newly created for the
  /// caller.
  /// </summary>
  public static IPeriod AddPeriod([TDate] TDateTime BeginDate,
                                  [TDate] TDateTime EndDate,
                                         int FinancialYearUniqueId,
                                         int OrderNumberWithinFinancialYear,
                                         TAccountsDatabase DB
                                 ){

    if ( DB.Cache.Active && DB.Cache.FinancialYearCached(FinancialYearUniqueId)) {
      throw new Exception("TPeriod.AddPeriod: Not allowed to add periods in a cached financial year.");
    } 

    // Create local object.
    IPeriod Period = new TPeriod( DB, DB.GetNewUniqueId(TUniqueIdName.uinPeriod),
                                                FinancialYearUniqueId,
                                                (sbyte) OrderNumberWithinFinancialYear,
                                                BeginDate,
                                                EndDate
                                              );

    // Store in database.
    TDateTime StoredBeginDate = BeginDate; 
    TDateTime StoredEndDate = EndDate;
    DB.ExecuteStoredProc("InsertIntoPeriods", new object[] { Period.UniqueId, FinancialYearUniqueId, OrderNumberWithinFinancialYear, StoredBeginDate, StoredEndDate }, GetInstance(Period).FExtendedTableInfo);

    return Period;
  }  // TPeriod.AddPeriod

  /// <summary>
  /// Goes through GetInstance, so APeriod must wrap a TPeriod; the cache check happens in
  /// ModifyPeriod.
  /// </summary>
  public static void Modify(IPeriod APeriod, TAccountsDatabase DB) {
    // Modifies database permanently
      GetInstance(APeriod).ModifyPeriod(DB) ;
  }  // TPeriod.Modify

    // Deletes one Period from the Periods table in the database.
    public static void DeletePeriod(int PeriodUniqueId, TAccountsDatabase DB) {
      // The check runs before any lookup or deletion, so a cached period is not removed from the
      // database while the cache is active.
      if (DB.Cache.Active && DB.Cache.PeriodCached(PeriodUniqueId)) {
        throw new Exception("TPeriod.DeletePeriod: Not allowed to delete cached periods.");
      }

      IPeriodQuery Query;
      IPeriodList PeriodList;
      IPeriod Period;

      // While observers are attached, the period is first looked up by id through the accounts
      // manager; only a single match is taken.
      if (DB.IsObserving()) { // Will fetch deleted period to report in event that is dispatched to database observers.
        Query = DB.AccountsManager.NewPeriodQuery();
        Query.PeriodUniqueId = PeriodUniqueId;
        PeriodList = DB.AccountsManager.GetPeriodList(Query);             
        if (PeriodList.Count == 1) { 
          Period = PeriodList[0];
        }
      }
      else {
        Period = null;
      }

      // Remove the period.
      DB.ExecuteNonQueryCommand("DELETE FROM Periods WHERE UniqueId = ?;", new object[] { PeriodUniqueId });

      Query = null; 
      PeriodList = null; 
      Period = null;
    }  // TPeriod.DeletePeriod


    /// <summary>
    /// Asks the interface object for its implementing instance through IGetInstance. An object that
    /// does not implement IGetInstance, or whose instance is not a TPeriod, throws
    /// InvalidCastException.
    /// </summary>
    public static TPeriod GetInstance(IPeriod Period) {
      return (TPeriod) ((IGetInstance) Period).GetInstance();
    }  // TPeriod.GetInstance


    /// <summary>
    /// With the cache active, the answer comes from the cached periods and the caller gets a copy
    /// rather than the cached object, so edits do not alter the cache. Otherwise a query filters on
    /// begin date up to Date and end date from Date. Exactly one match is returned; none or several
    /// give null.
    /// </summary>
    public static IPeriod GetPeriodByDate([TDate] TDateTime Date, TAccountsDatabase DB) {
      IPeriod Result;
      if (DB.Cache.Active) {
        Result = DB.Cache.Periods.GetPeriodByDate(Date);
        if (Result != null) {
          Result = (IPeriod) GetInstance(Result).CreateCopy();
        }
      } else {
        IPeriodQuery Query = new TPeriodQuery();
        Query.BeginDateUpTo = Date;
        Query.EndDateAsFrom = Date;
        IPeriodList List = new TPeriodList(Query, DB);
        if (List.Count == 1) {
          Result = List[0];
        } else {
          Result = null;
        }
      }
      return Result;
    }  // TPeriod.GetPeriodByDate

    public static void ValidateFinancialYearPeriods([TDate] TDateTime ABeginDate, [TDate] TDateTime AEndDate,
                                                    int FinancialYearUniqueId, TAccountsDatabase DB,
                                                    [DefaultParameterValue(null)] IAccountList Accounts) {
      // Fetch the periods that already exist within the chaged financial year (sorted by order number).
      IPeriodQuery Query = DB.AccountsManager.NewPeriodQuery();
      Query.FinancialYearUniqueId = FinancialYearUniqueId;
      Query.SortOrder = TPeriodSortOrder.psoOrderNumberWithinFinancialYear;
      IPeriodList ExistingPeriodsList = DB.AccountsManager.GetPeriodList(Query);
      // A second fetch with the same query, kept as the before-state that
      // UpdateBalancesAfterFYChange compares with the re-fetched list.
      IPeriodList PreviousPeriodsList = DB.AccountsManager.GetPeriodList(Query);
      TSortedObjectList AccountObjectList = null;
      try {
        if (ExistingPeriodsList != null && ExistingPeriodsList.Count > 0) {
          // Removes journal entries dated from the day after the new end date through the end of
          // the last existing period. TDateTime counts days, so with the last period ending on day
          // 400 and AEndDate on day 365, entries of days 366 to 400 are deleted.
          DeleteJournalEntriesBetweenDates(DB, AEndDate + 1, ExistingPeriodsList[ExistingPeriodsList.Count - 1].EndDate);
        }

        IPeriodList PeriodsThatNeedToBeDeletedList;
        byte[] NumberArr;
        TDateTime Date;
        if (ExistingPeriodsList != null && ExistingPeriodsList.Count > 0) {
          // Remembers the old first begin date; 0 marks a year without periods and skips moving
          // the opening entries.
          Date = ExistingPeriodsList[0].BeginDate;
        } else {
          Date = 0;
        }
        IPeriod Period;
        // Reshapes the periods to the new dates. It hands back a period whose begin date and id
        // become the target of MoveStartingJournalEntries, along with the periods to delete.
        ModifyPeriodsWithinYear(ABeginDate, AEndDate, DB, FinancialYearUniqueId, ExistingPeriodsList, out NumberArr, out Period, out PeriodsThatNeedToBeDeletedList);

        if (Date != 0) {
          // The returned object list is owned here and freed in the finally block.
          AccountObjectList = MoveStartingJournalEntries(DB, Date, Period.BeginDate, Period.UniqueId);
        }

        for (var i = 0; i < PeriodsThatNeedToBeDeletedList.Count; i++) {
          // Each deletion goes through DeletePeriod, so a cached period in the list throws and
          // stops the remaining deletions; the finally block still frees the object list.
          DeletePeriod(PeriodsThatNeedToBeDeletedList[i].UniqueId, DB);
        }

        // Get the resulting list of periods (after conditional deletion and addition of periods).
        ExistingPeriodsList = DB.AccountsManager.GetPeriodList(Query);

        // Update balances
        TBalance.UpdateBalancesAfterFYChange(DB, PreviousPeriodsList, ExistingPeriodsList);
      }
      finally {
        if (AccountObjectList != null) {
          AccountObjectList.Free();
        }
      }
    }  // TPeriod.ValidateFinancialYearPeriods

    /// <summary>
    /// Overwrites the order number and both dates of the row with the given id; the TDateTime
    /// values are cast to DateTime before binding.
    /// </summary>
    private static void WritePeriod(TAccountsDatabase DB, int OrderNumber, [TDate] TDateTime BeginDate, [TDate] TDateTime EndDate, int PeriodUniqueId) {
      DB.ExecuteNonQueryCommand("UPDATE Periods SET OrderNumberWithinFinancialYear = ?, BeginDate = ?, EndDate = ? WHERE (UniqueId = ?);",
        new object[] { OrderNumber, (DateTime) BeginDate, (DateTime) EndDate, PeriodUniqueId });
    }  // TPeriod.WritePeriod

  // Used by sorted object list, TSortedObjectList.
  // Objects of this type will be stored in the list and sorted using SortOnAccountUniqueId.
  [TMethod(4)]
  public static int SortOnAccountUniqueId(TPeriod Self, 
                                         object Obj1, object Obj2){
    // Orders two TAccountSum objects by AccountUniqueId, or two TObjectSum objects by
    // AccountingObjectUniqueId, returning -1, 0 or 1; for ids 7 and 3 it returns 1. A mixed pair
    // throws, and so does a null argument, because GetType() is then called on null.
    int Result;
    if ( Obj1 is TAccountSum && Obj2 is TAccountSum ) {
      if ( (Obj1 as TAccountSum).AccountUniqueId < (Obj2 as TAccountSum).AccountUniqueId ) {
        Result = -1;
      } else if ( (Obj1 as TAccountSum).AccountUniqueId > ( Obj2 as TAccountSum).AccountUniqueId ) {
        Result = 1;
      } else {
        Result = 0;
      }
    } else if ( Obj1 is TObjectSum && Obj2 is TObjectSum ) {
      if ( (Obj1 as TObjectSum).AccountingObjectUniqueId < (Obj2 as TObjectSum).AccountingObjectUniqueId ) {
        Result = -1;
      } else if ( (Obj1 as TObjectSum).AccountingObjectUniqueId > (Obj2 as TObjectSum).AccountingObjectUniqueId ) {
        Result = 1;
      } else {
        Result = 0;
      } 
    } else {
      throw new Exception(string.Format("Internal error: Wrong types ({0}, {1})", 
                                  Obj1.GetType().Name, Obj2.GetType().Name));
    }
    return Result;
  }  // TPeriod.SortOnAccountUniqueId
}
}
