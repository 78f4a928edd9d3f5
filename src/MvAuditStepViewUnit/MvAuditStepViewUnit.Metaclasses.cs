// MvAuditStepViewUnit (001): the fields that the class references' class constructors set (their one instance each).
namespace MvAuditStepViewUnit
{
  partial class TAuditStepFrame { partial class tt { public static tt car; } }
  partial class TRow { partial class tv { public static tv cat; } }
  partial class TMvAuditStepDocumentNavigator { partial class tu { public static tu cas; } }
}
