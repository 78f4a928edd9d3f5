// MvEvaluationOfAchievedAuditCheckListUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvEvaluationOfAchievedAuditCheckListUnit { partial class TMvEvaluationOfAchievedAuditCheckListModel { partial class tl { internal static tl caj; } } }
namespace MvEvaluationOfAchievedAuditCheckListUnit { partial class TMvFirstEACheckListModel { partial class tk { internal static tk cai; } } }
