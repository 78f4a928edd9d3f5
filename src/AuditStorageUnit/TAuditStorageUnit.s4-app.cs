// AuditStorageUnit (001): InitKeyRatioModelManager, which TAuditApp calls for a new key ratio manager; it hooks the file's
// audit key ratios into the manager's external values, the hook Destroy removes, and gives it its (empty) engine model,
// which the file's write needs (a file read replaces it; the ratios are loaded from the installation on demand).
namespace AuditStorageUnit
{
  partial class TAuditStorageUnit
  {
    public void InitKeyRatioModelManager(KeyRatioModelManagerClassUnit.TKeyRatioModelManager aManager)
    { aManager.FuncSplit = false; aManager.AddExternalValuesEvent(new KeyRatioCalculatedValueModelUnit.TFuncExtCalc(this.AuditKeyRatioManager.BasKeyRatioEvent)); }
  }
}
