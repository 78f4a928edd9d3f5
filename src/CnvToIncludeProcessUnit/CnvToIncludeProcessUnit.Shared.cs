// CnvToIncludeProcessUnit (001): the shared instance that the class reference's class constructor sets.
namespace CnvToIncludeProcessUnit { partial class TAuditStepWithProcessHandler { partial class ot { internal static ot bvr; } } }
