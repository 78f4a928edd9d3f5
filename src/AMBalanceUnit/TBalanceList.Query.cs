// AMBalanceUnit: TBalanceList.Create(Query, DB), which TAccountsManager.GetBalanceList calls and the first commit lacks: the
// balances the query selects, from the cache when it holds them (TBalanceQuery.UseCache/GetFromCache), else from its SQL (or its
// stored procedure when the SQL is empty). A period balance is taken from its year's row and stamped with the period's id.
using System.Data.OleDb;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;

namespace AMBalanceUnit
{
  public partial class TBalanceList
  {
    public TBalanceList(IBalanceQuery Query, TAccountsDatabase DB) : this(TBalanceQuery.GetInstance(Query).GetKind())
    {
      TBalanceQuery Q = TBalanceQuery.GetInstance(Query);
      Q.Validate();
      if (Q.UseCache(DB)) { Q.GetFromCache(this, DB); return; }
      string Sql = Q.GetCommandText();
      OleDbDataReader Reader = string.IsNullOrEmpty(Sql) ? Q.InitStoredProc(DB) : DB.InitDataReader(Sql);
      try
      {
        var FieldHelper = new TBalance.TFieldHelper(Reader);
        while (Reader.Read())
          if (FKind != TBalanceKind.bkPeriod) AddBalance(DB, FieldHelper, Reader);
          else
          {
            TBalance Period = TBalance.GetInstance(new TBalance(DB, TBalanceKind.bkYear, FieldHelper, Reader).GetPeriodBalance(Reader.GetInt32(Reader.GetOrdinal("OrderNumberWithinFinancialYear"))));
            Period.FPeriodUniqueId = Reader.GetInt32(PeriodIdColumn(Reader));
            Add(Period);
          }
      }
      finally { Reader.Close(); }
    }

    // Balances joined with Periods: the period's UniqueId is the last column of that name.
    internal static int PeriodIdColumn(OleDbDataReader Reader)
    {
      int Result = -1;
      for (int I = 0; I < Reader.FieldCount; I++) if (Reader.GetName(I) == "UniqueId" || Reader.GetName(I).EndsWith(".UniqueId")) Result = I;
      return Result;
    }
  }
}
