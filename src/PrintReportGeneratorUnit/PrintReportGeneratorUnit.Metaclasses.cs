// PrintReportGeneratorUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintReportGeneratorUnit
{
  partial class TPrintReportGenerator
  {
    public class aca : AuditPrint.TAuditPrintout.TAuditPrintoutMeta { public aca() { FInstanceTypeHandle = typeof(TPrintReportGenerator).TypeHandle; } }
    // the class reference as the settings form passes it to Print and CreateRtf (the audit report generator's printout)
    public static class TReportProduct { public static readonly aca rpAudit = new aca(); }
  }
}
namespace PrintReportGeneratorUnit
{
  partial class TBuildReport
  {
    public class acb : Borland.Delphi.__na21253d601aa31a4612b438b { public acb() { FInstanceTypeHandle = typeof(TBuildReport).TypeHandle; } public static readonly acb ciz = new acb(); }
  }
}
