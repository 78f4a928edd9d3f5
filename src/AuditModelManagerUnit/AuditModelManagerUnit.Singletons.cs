// AuditModelManagerUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditModelManagerUnit { partial class TAuditModelManager { partial class ft { internal static ft bmz; } } }
