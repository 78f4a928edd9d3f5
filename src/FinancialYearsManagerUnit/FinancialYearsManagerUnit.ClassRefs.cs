// FinancialYearsManagerUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace FinancialYearsManagerUnit
{
  partial class TFinancialYearsManager { public static class MetaTFinancialYearsManager { public static readonly MetaClass Instance = new MetaClass(); } }
}
