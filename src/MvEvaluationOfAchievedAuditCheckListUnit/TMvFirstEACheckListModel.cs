// MvEvaluationOfAchievedAuditCheckListUnit (001): TMvFirstEACheckListModel.TMeta as the evaluation model's code names it
// (TMeta.Instance.HardCodedFormId()): the first check list's own class reference tk, not the inherited TMeta of its base.
namespace MvEvaluationOfAchievedAuditCheckListUnit
{
  partial class TMvFirstEACheckListModel { public static new class TMeta { public static tk Instance => tk.cai; } }
}
