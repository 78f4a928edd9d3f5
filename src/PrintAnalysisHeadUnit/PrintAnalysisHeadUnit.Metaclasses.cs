// PrintAnalysisHeadUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintAnalysisHeadUnit
{
  partial class TPrintAnalysisHead
  {
    public class Meta : AuditPrint.TAuditMvPrintout.MetaClass { public Meta() { FInstanceTypeHandle = typeof(TPrintAnalysisHead).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
}
