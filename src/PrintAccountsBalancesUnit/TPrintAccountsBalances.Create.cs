// PrintAccountsBalancesUnit (001): the constructor that Print calls (storage unit, header, the list view and the options the
// body reads); the first commit declares none. The header is the report name; the data provider is the storage unit's.
namespace PrintAccountsBalancesUnit
{
  partial class TPrintAccountsBalances
  {
    public TPrintAccountsBalances(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Header, Borland.Vcl.TListView ListView, bool Hide, string OpeningS, string ClosingS)
      : base(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetDataProvider(), Header, "", AppStorageUnit)
    {
      FListView = ListView; FHide = Hide; FOpeningS = OpeningS; FClosingS = ClosingS;
    }
  }
}
