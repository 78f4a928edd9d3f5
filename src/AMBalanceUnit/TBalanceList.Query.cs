// AMBalanceUnit: TBalanceList.Create(Query, DB), which TAccountsManager.GetBalanceList calls and the first commit lacks: the
// balances the query selects, from the cache when it holds them (TBalanceQuery.UseCache/GetFromCache), else from its SQL (or its
// stored procedure when the SQL is empty), each built by TBalance's reader constructor (a period from its year's row and its period's).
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
        while (Reader.Read()) AddBalance(DB, FieldHelper, Reader);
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
