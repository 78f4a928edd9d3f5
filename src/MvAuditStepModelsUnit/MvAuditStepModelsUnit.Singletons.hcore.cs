// MvAuditStepModelsUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvAuditStepModelsUnit { partial class TGuiReadList { partial class fq { internal static fq bmw; } } }
namespace MvAuditStepModelsUnit { partial class TWhen { partial class fo { internal static fo bmu; } } }
