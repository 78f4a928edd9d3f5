// ReSRegnskap (001): the constructor that Print calls (storage unit, the row manager whose rows are listed, whether to
// show the closing balance, how many earlier years); the first commit declares none. The line list is built from the
// row manager here, as the body prints it.
namespace ReSRegnskap
{
  partial class TSRegnskapReport
  {
    public TSRegnskapReport(AuditStorageUnit.TAuditStorageUnit AppStorageUnit, AccountVisualRows.TVisualRowManager RowManager, bool CallInitPrint, bool Dummy, bool ShowUB, int NumOfYears)
      : base(AppStorageUnit.GetDataProvider(), "", "", AppStorageUnit)
    {
      FAppStorageUnit = AppStorageUnit; AuditApp = AuditAppUnit.Units.AuditAppUnit.AuditApp; FRowManager = RowManager;
      FShowUB = ShowUB; FNumOfYears = NumOfYears; FLineList = new Borland.Vcl.TList();
      BuildLineList(this, RowManager);
    }
  }
}
