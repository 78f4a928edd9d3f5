// PrintEvaluationOfAchievedAuditUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintEvaluationOfAchievedAuditUnit
{
  partial class TPrintEvaluationOfAchievedAudit
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintEvaluationOfAchievedAudit).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
