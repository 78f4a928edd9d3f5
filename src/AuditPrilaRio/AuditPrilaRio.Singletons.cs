// AuditPrilaRio (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditPrilaRio { partial class TAuditAkRegManager { partial class wb { internal static wb ccz; } } }
