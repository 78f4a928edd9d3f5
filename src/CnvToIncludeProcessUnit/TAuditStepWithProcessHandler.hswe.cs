// CnvToIncludeProcessUnit (001): the field that the class reference's class constructor sets (its one instance).
namespace CnvToIncludeProcessUnit { partial class TAuditStepWithProcessHandler { partial class ot { public static ot bvr; } } }
