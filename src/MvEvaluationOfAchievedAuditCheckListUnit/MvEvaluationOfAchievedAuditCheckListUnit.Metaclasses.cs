// MvEvaluationOfAchievedAuditCheckListUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvEvaluationOfAchievedAuditCheckListUnit
{
  partial class TMvEvaluationOfAchievedAuditCheckListModel
  {
    public class TMeta : tl { public TMeta() { FInstanceTypeHandle = typeof(TMvEvaluationOfAchievedAuditCheckListModel).TypeHandle; } public static readonly TMeta Instance = new TMeta(); }
  }
}
