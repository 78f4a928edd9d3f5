// CnvToIncludeProcessUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CnvToIncludeProcessUnit { partial class TAuditStepWithProcessHandler { partial class ot { internal static ot bvr; } } }
