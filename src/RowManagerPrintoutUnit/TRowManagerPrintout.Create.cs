// RowManagerPrintoutUnit (001): the constructor that Print calls (storage unit and the row manager whose rows the body prints);
// the first commit declares none. The report has no name of its own; the data provider is the storage unit's.
namespace RowManagerPrintoutUnit
{
  partial class TRowManagerPrintout
  {
    public TRowManagerPrintout(AuditStorageUnit.TAuditStorageUnit AppStorageUnit, AccountVisualRows.TVisualRowManager RowManager)
      : base(AppStorageUnit.GetDataProvider(), "", "", AppStorageUnit)
    {
      FRowManager = RowManager;
    }
  }
}
