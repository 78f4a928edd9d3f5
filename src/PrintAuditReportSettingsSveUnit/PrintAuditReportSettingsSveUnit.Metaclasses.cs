// PrintAuditReportSettingsSveUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAuditReportSettingsSveUnit
{
  partial class TPrintAuditReportSettingsSve
  {
    public class adt : AuditPrint.TAuditMvPrintout.MetaClass { public adt() { FInstanceTypeHandle = typeof(TPrintAuditReportSettingsSve).TypeHandle; } public static readonly adt ckq = new adt(); }
  }
}
