// MvEvaluationOfAchievedAuditCheckListUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace MvEvaluationOfAchievedAuditCheckListUnit
{
  partial class TMvFirstEACheckListModel { public new class Meta : global::MvEvaluationOfAchievedAuditCheckListUnit.TMvFirstEACheckListModel.tk { public static readonly new Meta Instance = new Meta(); } }
  partial class TMvEvaluationOfAchievedAuditCheckListModel { public new class Meta : global::MvEvaluationOfAchievedAuditCheckListUnit.TMvEvaluationOfAchievedAuditCheckListModel.TMeta { public static readonly new Meta Instance = new Meta(); } }
}
