// AMTaDbQueryUnit: the interface through which the transaction-analysis queries reach the accounts database
// (TAccountsManager implements it; the callers cast the manager to it).
namespace AMTaDbQueryUnit
{
  public interface ITaDbQuery
  {
    object GetAccountsDatabase();
    object AccountsDatabase { get; }
  }
}
