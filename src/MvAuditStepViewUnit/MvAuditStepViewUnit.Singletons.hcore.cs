// MvAuditStepViewUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvAuditStepViewUnit { partial class TAuditStepFrame { partial class tt { internal static tt car; } } }
namespace MvAuditStepViewUnit { partial class TMvAuditStepDocumentNavigator { partial class tu { internal static tu cas; } } }
namespace MvAuditStepViewUnit { partial class TRow { partial class tv { internal static tv cat; } } }
