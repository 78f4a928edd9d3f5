// RePrintAuditStepUnit (001): the field that the class reference's class constructor sets (its one instance).
namespace RePrintAuditStepUnit { partial class TAuditStepReport { partial class ty { public static ty caw; } } }
