// FinancialYearsManagerUnit (010): the manager's class reference holds its own shared instance (its class constructor sets
// it), so the unit's initialization registers the manager's creator under the manager's class, not under whatever class
// reference the parent's shared field last held.
namespace FinancialYearsManagerUnit { partial class TFinancialYearsManager { partial class MetaClass { public static new MetaClass Instance; } } }
