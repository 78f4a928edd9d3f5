// AuditStepStructureBaseUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditStepStructureBaseUnit { partial class TAuditStepStructureHandler { partial class ou { internal static ou bvs; } } }
