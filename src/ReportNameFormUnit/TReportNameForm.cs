// ReportNameFormUnit (001): ShowDlg in the class-method form (the class reference ob first) that the work-paper and test frames call.
namespace ReportNameFormUnit
{
  partial class TReportNameForm
  {
    public static bool ShowDlg(ob Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string TemplateGuid, ref string ReportName, ref bool YearDep, ref string Reference, TReportNameFormOptions Options, TReportDeleted OnReportDeleted = null)
      => ShowDlg(AppStorageUnit, TemplateGuid, ref ReportName, ref YearDep, ref Reference, Options, OnReportDeleted);
  }
}
