// PrintEvaluationOfAchievedAuditUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintEvaluationOfAchievedAuditUnit
{
  partial class TPrintEvaluationOfAchievedAudit
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintEvaluationOfAchievedAudit).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
