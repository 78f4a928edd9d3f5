// PrintAuditReportSettingsSveUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAuditReportSettingsSveUnit
{
  partial class TPrintAuditReportSettingsSve
  {
    public class adt : Borland.Delphi.__na21253d601aa31a4612b438b { public adt() { FInstanceTypeHandle = typeof(TPrintAuditReportSettingsSve).TypeHandle; } public static readonly adt ckq = new adt(); }
  }
}
