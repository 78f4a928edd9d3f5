// AuditPrint (001): the constructor that every document printout (TAuditMvPrintout's heirs) calls with its report name,
// storage unit, navigation item and form address; the first commit declares none. The header group text is the
// item's owner captions (GetHeaderGroupText); the data provider is the storage unit's.
namespace AuditPrint
{
  partial class TAuditMvPrintout
  {
    public TAuditMvPrintout(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
      : base((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit)?.GetDataProvider(), ReportName, MvFormItemMd == null ? "" : GetHeaderGroupText(null, MvFormItemMd), AppStorageUnit)
    {
      FMvFormItemMd = MvFormItemMd;
      FFormAddress = FormAddress;
    }
  }
}
