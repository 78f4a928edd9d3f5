// AuditStepStructureBaseUnit (001): the field that the class reference's class constructor sets (its one instance).
namespace AuditStepStructureBaseUnit { partial class TAuditStepStructureHandler { partial class ou { public static ou bvs; } } }
