// MvEvaluationOfAchievedAuditCheckListUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvEvaluationOfAchievedAuditCheckListUnit
{
  partial class TMvEvaluationOfAchievedAuditCheckListModel { public static new class Meta { public static TMvEvaluationOfAchievedAuditCheckListModel.tl Instance => TMvEvaluationOfAchievedAuditCheckListModel.tl.caj; } partial class tl { public static tl caj; } }
  partial class TMvFirstEACheckListModel { public static new class Meta { public static TMvFirstEACheckListModel.tk Instance => TMvFirstEACheckListModel.tk.cai; } partial class tk { public static tk cai; } }
}
