// AuditStorageUnit (001): InitKeyRatioModelManager, which TAuditApp calls for a new key ratio manager; it hooks the file's
// audit key ratios into the manager's external values, the hook Destroy removes.
namespace AuditStorageUnit
{
  partial class TAuditStorageUnit
  {
    public void InitKeyRatioModelManager(KeyRatioModelManagerClassUnit.TKeyRatioModelManager aManager)
    { aManager.AddExternalValuesEvent(new KeyRatioCalculatedValueModelUnit.TFuncExtCalc(this.AuditKeyRatioManager.BasKeyRatioEvent)); }
  }
}
