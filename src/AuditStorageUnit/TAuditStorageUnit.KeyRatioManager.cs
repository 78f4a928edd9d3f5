// AuditStorageUnit (001): InitKeyRatioModelManager, which TAuditApp calls for a new key ratio manager; it hooks the file's
// audit key ratios into the manager's external values, the hook Destroy removes, and gives it its (empty) engine model,
// which the file's write needs (a file read replaces it; the ratios are loaded from the installation on demand), and joins
// its printouts (the key-ratio and comparative reports, the key-ratio print tree) to 001's report helpers and 044's print tree.
namespace AuditStorageUnit
{
  partial class TAuditStorageUnit
  {
    public void InitKeyRatioModelManager(KeyRatioModelManagerClassUnit.TKeyRatioModelManager aManager)
    {
      aManager.FuncSplit = false; aManager.AddExternalValuesEvent(new KeyRatioCalculatedValueModelUnit.TFuncExtCalc(this.AuditKeyRatioManager.BasKeyRatioEvent));
      aManager.OnPrintKeyRatioReport += (d, m, o, t, e, b, n, r) => KeyRatioReportsHelperUnit_NoMonitor_UseFromApp.TKeyRatioReportHelper.Print(null, d, m, o, t, e, b, n, r);
      aManager.OnPrintComparativeReport += (d, m, o, t, e, b, n, r) => KeyRatioReportsHelperUnit_NoMonitor_UseFromApp.TKeyRatioComparativeValuesReportHelper.Print(null, d, m, o, t, e, b, n, r);
      aManager.OnGetKeyRatioPrintTree += (o, m, t, a) => KeyRatioPrintTreeUnit.TKeyRatioPrintTree.GetTreeNode(null, this.GetDataProvider(), o, m, t, a);
    }
  }
}
