// AuditMvModelUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditMvModelUnit { partial class TAuditMvModel { partial class gd { internal static gd bnj; } } }
