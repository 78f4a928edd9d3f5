// RePrintAuditStepUnit (001): the shared instance that the class reference's class constructor sets.
namespace RePrintAuditStepUnit { partial class TAuditStepReport { partial class ty { internal static ty caw; } } }
