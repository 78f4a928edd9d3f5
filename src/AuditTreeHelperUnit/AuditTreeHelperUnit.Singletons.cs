// AuditTreeHelperUnit (001): the shared instance that the class reference's class constructor sets.
namespace AuditTreeHelperUnit { partial class TAuditTreeHelper { partial class ph { internal static ph bwf; } } }
