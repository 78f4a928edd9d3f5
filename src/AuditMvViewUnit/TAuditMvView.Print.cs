// AuditMvViewUnit (001): the audit document view's Print(bool PreView), the form that 073's print and Send PDF commands call
// on the active view (as the other printing views have it): the view prints its document (its form model's own Print,
// to the printer or into a running export job) or previews it.
namespace AuditMvViewUnit
{
  partial class TAuditMvView
  {
    public void Print(bool PreView)
    {
      FModel.GetAuditFormMd().Print(AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(((AuditModelManagerUnit.TAuditModelManager)FModel.ModelManager).StorageUnit.Id),
        PreView ? CyveviaSystemTypes.TReportBehaviour.rbPreView : CyveviaSystemTypes.TReportBehaviour.rbPrint, 1);
    }
  }
}
