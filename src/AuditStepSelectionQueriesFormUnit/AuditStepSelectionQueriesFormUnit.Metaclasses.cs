// AuditStepSelectionQueriesFormUnit (001): the field that the class reference's class constructor sets (its one instance).
namespace AuditStepSelectionQueriesFormUnit { partial class TAuditStepSelectionQueriesForm { partial class tx { public static tx cav; } } }
