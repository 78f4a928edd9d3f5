// 048: what KeyRatioSveUnit names without declaring: the class references (metaclasses) under the callers' names,
// and the two local records its routines pass (the search's sub-term flag, the period sum's balance-sheet manager).
namespace KeyRatioSveUnit
{
  using Borland.Delphi;
  partial class TKeyRatioSveUtils {
    public class SveUtilsFactory : __na21253d601aa31a4612b438b { public static readonly SveUtilsFactory Instance = new SveUtilsFactory(); public SveUtilsFactory() { FInstanceTypeHandle = typeof(TKeyRatioSveUtils).TypeHandle; } }
    internal struct TermSearchState { public bool IncludeSubTerms; }
    internal struct PeriodValuesContext { public AccountVisualRows.TVisualRowManager BalanceSheetVisualRowManager; } }
  partial class TTermBuffer {
    public class SveTermBufferFactory : __na21253d601aa31a4612b438b { public SveTermBufferFactory() { FInstanceTypeHandle = typeof(TTermBuffer).TypeHandle; } } }
}
