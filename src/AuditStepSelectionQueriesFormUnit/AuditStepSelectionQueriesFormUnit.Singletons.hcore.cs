// AuditStepSelectionQueriesFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditStepSelectionQueriesFormUnit { partial class TAuditStepSelectionQueriesForm { partial class tx { internal static tx cav; } } }
