// AuditFormMdUnit (001): the shared instance of TAuditFormMd's class reference gb, which gb's class constructor sets and the
// form models' class references name as their parent.
namespace AuditFormMdUnit { partial class TAuditFormMd { partial class gb { public static gb bnh; } } }
