/*
 * Describes a selection and ordering of periods that is applied in two ways. GetCommandText turns
 * it into a SQL SELECT on the Periods table, while Filter and SortCompare apply the same criteria
 * to periods held in memory. Each criterion counts as unset at a sentinel value: -1 for the ids,
 * null for the year list and zero for the dates. Validate rejects ambiguous combinations: a period
 * id excludes every other criterion, a year list excludes the year id and the dates, a year id
 * excludes the dates, and the two dates must be set together.
 */
namespace AMPeriodUnit {
  using System;
  using System.Data.OleDb;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using AMConstantsUnit;
  using AMBalanceUnit;
  using AccountsDbUnit;
  using AccountsManagerInterfaceUnit;
  using AMMiscellaneousRoutinesUnit;
  using AMFinancialYearUnit;
  using HighestUsedUniqueIdsUnit;
  [TUnitName("AMPeriodUnit")]
  public partial class TPeriodQuery : IPeriodQuery, IGetInstance {
    internal int FPeriodUniqueId;
    internal int FFinancialYearUniqueId;
    /// <summary>
    /// When set, a period matches if its financial year is any member of this list.
    /// </summary>
    internal IFinancialYearList FFinancialYears;
    /// <summary>
    /// Used together, the two dates select periods that overlap a range: the period begins on or
    /// before FBeginDateUpTo and ends on or after FEndDateAsFrom.
    /// </summary>
    internal TDateTime FBeginDateUpTo;
    internal TDateTime FEndDateAsFrom;
    internal TPeriodSortOrder FSortOrder;
    internal TSortDirection FSortDirection;
    internal int GetPeriodUniqueId() {
      return FPeriodUniqueId;
    }
    int IPeriodQuery.GetPeriodUniqueId() {
      return this.GetPeriodUniqueId();
    }
    internal void SetPeriodUniqueId(int APeriodUniqueId) {
      FPeriodUniqueId = APeriodUniqueId;
    }
    void IPeriodQuery.SetPeriodUniqueId(int APeriodUniqueId) {
      this.SetPeriodUniqueId(APeriodUniqueId);
    }
    internal int GetFinancialYearUniqueId() {
      return FFinancialYearUniqueId;
    }
    int IPeriodQuery.GetFinancialYearUniqueId() {
      return this.GetFinancialYearUniqueId();
    }
    internal void SetFinancialYearUniqueId(int AFinancialYearUniqueId) {
      FFinancialYearUniqueId = AFinancialYearUniqueId;
    }
    void IPeriodQuery.SetFinancialYearUniqueId(int AFinancialYearUniqueId) {
      this.SetFinancialYearUniqueId(AFinancialYearUniqueId);
    }
    internal IFinancialYearList GetFinancialYears() {
      return FFinancialYears;
    }
    IFinancialYearList IPeriodQuery.GetFinancialYears() {
      return this.GetFinancialYears();
    }
    internal void SetFinancialYears(IFinancialYearList Value) {
      FFinancialYears = Value;
    }
    void IPeriodQuery.SetFinancialYears(IFinancialYearList Value) {
      this.SetFinancialYears(Value);
    }
    [return: TDate()]
    internal TDateTime GetBeginDateUpTo() {
      return FBeginDateUpTo;
    }
    TDateTime IPeriodQuery.GetBeginDateUpTo() {
      return this.GetBeginDateUpTo();
    }
    internal void SetBeginDateUpTo([TDate()] TDateTime ADate) {
      FBeginDateUpTo = ADate;
    }
    void IPeriodQuery.SetBeginDateUpTo(TDateTime ADate) {
      this.SetBeginDateUpTo(ADate);
    }
    [return: TDate()]
    internal TDateTime GetEndDateAsFrom() {
      return FEndDateAsFrom;
    }
    TDateTime IPeriodQuery.GetEndDateAsFrom() {
      return this.GetEndDateAsFrom();
    }
    internal void SetEndDateAsFrom([TDate()] TDateTime ADate) {
      FEndDateAsFrom = ADate;
    }
    void IPeriodQuery.SetEndDateAsFrom(TDateTime ADate) {
      this.SetEndDateAsFrom(ADate);
    }
    internal TPeriodSortOrder GetSortOrder() {
      return FSortOrder;
    }
    TPeriodSortOrder IPeriodQuery.GetSortOrder() {
      return this.GetSortOrder();
    }
    internal void SetSortOrder(TPeriodSortOrder Value) {
      FSortOrder = Value;
    }
    void IPeriodQuery.SetSortOrder(TPeriodSortOrder Value) {
      this.SetSortOrder(Value);
    }
    internal TSortDirection GetSortDirection() {
      return FSortDirection;
    }
    TSortDirection IPeriodQuery.GetSortDirection() {
      return this.GetSortDirection();
    }
    internal void SetSortDirection(TSortDirection Value) {
      FSortDirection = Value;
    }
    void IPeriodQuery.SetSortDirection(TSortDirection Value) {
      this.SetSortDirection(Value);
    }
    internal object GetInstance() {
      return this;
    }
    object IGetInstance.GetInstance() {
      return this.GetInstance();
    }
    /// <summary>
    /// The checks run from the most specific criterion to the least, so the first conflict found
    /// decides the message. For example, period id 5 combined with year id 3 throws the
    /// PeriodUniqueId/FinancialYearUniqueId error, and the date checks are never reached.
    /// </summary>
    internal void Validate() {
      if (FPeriodUniqueId != -1) {
        if (FFinancialYears != null) {
          throw new Exception("Ambiguous TPeriodQuery. Using both PeriodUniqueId and FinancialYears.");
        }
        if (FFinancialYearUniqueId != -1) {
          throw new Exception("Ambiguous TPeriodQuery. Using both PeriodUniqueId and FinancialYearUniqueId.");
        }
        if (FBeginDateUpTo != ((TDateTime)0)) {
          throw new Exception("Ambiguous TPeriodQuery. Using both PeriodUniqueId and BeginDateUpTo.");
        }
        if (FEndDateAsFrom != ((TDateTime)0)) {
          throw new Exception("Ambiguous TPeriodQuery. Using both PeriodUniqueId and EndDateAsFrom.");
        }
      }
      if (FFinancialYears != null) {
        if (FFinancialYearUniqueId != -1) {
          throw new Exception("Ambiguous TPeriodQuery. Using both FinancialYears and FinancialYearUniqueId.");
        }
        if (FBeginDateUpTo != ((TDateTime)0)) {
          throw new Exception("Ambiguous TPeriodQuery. Using both FinancialYears and BeginDateUpTo.");
        }
        if (FEndDateAsFrom != ((TDateTime)0)) {
          throw new Exception("Ambiguous TPeriodQuery. Using both FinancialYears and EndDateAsFrom.");
        }
      }
      if (FFinancialYearUniqueId != -1) {
        if (FBeginDateUpTo != ((TDateTime)0)) {
          throw new Exception("Ambiguous TPeriodQuery. Using both FinancialYearUniqueId and BeginDateUpTo.");
        }
        if (FEndDateAsFrom != ((TDateTime)0)) {
          throw new Exception("Ambiguous TPeriodQuery. Using both FinancialYearUniqueId and EndDateAsFrom.");
        }
      }
      // Exactly one of the two dates being set is an error; having both set, or neither, passes.
      if (((FBeginDateUpTo == ((TDateTime)0)) && (FEndDateAsFrom != ((TDateTime)0))) || ((FBeginDateUpTo != ((TDateTime)0)) && (FEndDateAsFrom == ((TDateTime)0)))) {
        throw new Exception("Erroneus TPeriodQuery. Using only one of BeginDateUpTo and EndDateAsFrom.");
      }
    }
    internal string GetCommandText() {
      string result;
      TFinancialYearList FinancialYears;
      result = "SELECT * FROM Periods";
      // A WHERE clause is added only when at least one criterion is set; otherwise every period is
      // selected. AddToSqlString receives the ref flag so it knows whether an earlier clause
      // already exists.
      if (((FPeriodUniqueId != -1) || (FFinancialYearUniqueId != -1) || (FFinancialYears != null) || (FBeginDateUpTo != ((TDateTime)0)) || (FEndDateAsFrom != ((TDateTime)0)))) {
        bool FirstClause;
        string SqlStr;
        FirstClause = true;
        SqlStr = "";
        if (FPeriodUniqueId != -1) {
          SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("UniqueId = %d", new object[] { FPeriodUniqueId }), ref FirstClause);
        }
        if (FFinancialYearUniqueId != -1) {
          SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("FinancialYearUniqueId = %d", new object[] { FFinancialYearUniqueId }), ref FirstClause);
        }
        if (FFinancialYears != null) {
          // The list must be backed by a TFinancialYearList, which produces its own selection
          // text.
          FinancialYears = TFinancialYearList.GetInstance(FFinancialYears);
          SqlStr = TMiscRoutines.AddToSqlString(SqlStr, FinancialYears.GetSqlSelection(), ref FirstClause);
        }
        // These three branches cover an upper bound on the begin date, a lower bound on the end
        // date, or both together. For example, an up-to date of 31 March with an as-from date of 1
        // March selects the periods that overlap March.
        if (((FBeginDateUpTo != ((TDateTime)0)) && (FEndDateAsFrom == ((TDateTime)0)))) {
          SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("BeginDate <= %s", new object[] { TAccountsDatabase.DateToSqlStr(FBeginDateUpTo) }), ref FirstClause);
        } else if (((FBeginDateUpTo == ((TDateTime)0)) && (FEndDateAsFrom != ((TDateTime)0)))) {
          SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("EndDate >= %s", new object[] { TAccountsDatabase.DateToSqlStr(FEndDateAsFrom) }), ref FirstClause);
        } else if (((FBeginDateUpTo != ((TDateTime)0)) && (FEndDateAsFrom != ((TDateTime)0)))) {
          SqlStr = TMiscRoutines.AddToSqlString(SqlStr, SysUtils.Format("(BeginDate <= %s AND EndDate >= %s)", new object[] { TAccountsDatabase.DateToSqlStr(FBeginDateUpTo), TAccountsDatabase.DateToSqlStr(FEndDateAsFrom) }), ref FirstClause);
        }
        result = result + " WHERE " + SqlStr;
      }
      // A lookup by period id gets no ORDER BY; every other query appends whatever
      // GetOrderByCommandText returns, which may be empty.
      if (FPeriodUniqueId != -1) {
        result = result + ";";
      } else {
        result = result + GetOrderByCommandText() + ";";
      }
      return result;
    }
    internal string GetOrderByCommandText() {
      string result;
      // Each template keeps a %s where the direction goes. Descending fills it with DESC, giving "
      // ORDER BY BeginDate DESC"; any other direction fills it with an empty string, which leaves
      // a trailing space. An unrecognised order yields an empty template, and formatting that
      // stays empty.
      if (FSortOrder != TPeriodSortOrder.psoUnspecified) {
        switch (FSortOrder) {
          case TPeriodSortOrder.psoUniqueId:
            result = " ORDER BY UniqueId %s";
            break;
          case TPeriodSortOrder.psoOrderNumberWithinFinancialYear:
            result = " ORDER BY OrderNumberWithinFinancialYear %s";
            break;
          case TPeriodSortOrder.psoBeginDate:
            result = " ORDER BY BeginDate %s";
            break;
          case TPeriodSortOrder.psoEndDate:
            result = " ORDER BY EndDate %s";
            break;
          default:
            result = "";
            break;
        }
        if (FSortDirection == TSortDirection.sdDescending) {
          result = SysUtils.Format(result, new object[] { "DESC" });
        } else {
          result = SysUtils.Format(result, new object[] { "" });
        }
      }
      else
        result = "";
      return result;
    }
    internal bool Filter(IPeriod Period) {
      int Index;
      bool result;
      result = false;
      // Each criterion is skipped while it holds its unset value, so this mirrors the WHERE clause
      // that GetCommandText builds.
      if (((FPeriodUniqueId == -1) || (Period.UniqueId == FPeriodUniqueId))) {
        if (((FFinancialYearUniqueId == -1) || (Period.FinancialYearUniqueId == FFinancialYearUniqueId))) {
          if (FFinancialYears != null) {
            {
              // An empty year list skips the loop and leaves result false, so the period is
              // rejected.
              int _stop_ = (FFinancialYears.Count - 1);
              if (_stop_ >= 0) {
                Index = 0;
                do {
                  if (((FFinancialYears[Index]).UniqueId == Period.FinancialYearUniqueId)) {
                    result = true;
                    break;
                  }
                  Index = Index + 1;
                } while (!(Index == _stop_ + 1));
              }
            }
            if (!result) {
              return result;
            }
            // The match from the list is only a gate; result is reset here so the date test below
            // decides the final value.
            result = false;
          }
          // A zero date leaves that side unbounded; both sides compare inclusively.
          if (((((FBeginDateUpTo == ((TDateTime)0))) || ((Period.BeginDate <= FBeginDateUpTo))) && (((FEndDateAsFrom == ((TDateTime)0))) || ((Period.EndDate >= FEndDateAsFrom))))) {
            result = true;
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Returns a value that is negative, zero or positive. Ids and period numbers are compared by
    /// subtraction. Dates are compared by their difference in days truncated toward zero, so two
    /// periods whose begin dates are half a day apart compare as equal. Descending order negates
    /// the result, and an unspecified order returns 0.
    /// </summary>
    internal int SortCompare(/* IInterface */ object CurrentItem, /* IInterface */ object SearchKey) {
      int result;
      if (FSortOrder != TPeriodSortOrder.psoUnspecified) {
        switch (FSortOrder) {
          case TPeriodSortOrder.psoUniqueId:
            result = ((IPeriod)(CurrentItem)).UniqueId - ((IPeriod)(SearchKey)).UniqueId;
            break;
          case TPeriodSortOrder.psoOrderNumberWithinFinancialYear:
            result = ((IPeriod)(CurrentItem)).PeriodNumber - ((IPeriod)(SearchKey)).PeriodNumber;
            break;
          case TPeriodSortOrder.psoBeginDate:
            result = (int)System.Math.Truncate((double)(((IPeriod)(CurrentItem)).BeginDate - ((IPeriod)(SearchKey)).BeginDate));
            break;
          case TPeriodSortOrder.psoEndDate:
            result = (int)System.Math.Truncate((double)(((IPeriod)(CurrentItem)).EndDate - ((IPeriod)(SearchKey)).EndDate));
            break;
          default:
            result = 0;
            break;
        }
        if (FSortDirection == TSortDirection.sdDescending) {
          result = -result;
        }
      }
      else
        result = 0;
      return result;
    }
    /// <summary>
    /// Sets every criterion to its unset value, so a fresh query selects all periods.
    /// </summary>
    public TPeriodQuery() {
      FPeriodUniqueId = -1;
      FFinancialYearUniqueId = -1;
      FBeginDateUpTo = (TDateTime)0;
      FEndDateAsFrom = (TDateTime)0;
    }
    /// <summary>
    /// The object must implement IGetInstance and be backed by a TPeriodQuery, otherwise the casts
    /// throw.
    /// </summary>
    public static TPeriodQuery GetInstance(IPeriodQuery PeriodQuery) {
      return (TPeriodQuery)(((IGetInstance)(object)(PeriodQuery)).GetInstance());
    }
  }
}
