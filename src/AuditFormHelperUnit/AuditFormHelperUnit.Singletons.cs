// AuditFormHelperUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditFormHelperUnit { partial class TAuditFormHelper { partial class pi { internal static pi bwg; } } }
