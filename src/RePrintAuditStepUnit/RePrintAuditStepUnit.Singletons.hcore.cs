// RePrintAuditStepUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace RePrintAuditStepUnit { partial class TAuditStepReport { partial class ty { internal static ty caw; } } }
