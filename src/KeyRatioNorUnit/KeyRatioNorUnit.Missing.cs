// 048: what KeyRatioNorUnit names without declaring: the class references (metaclasses) under the callers' names,
// and the two local records its routines pass (the search's sub-term flag, the period sum's balance-sheet manager).
namespace KeyRatioNorUnit
{
  using Borland.Delphi;
  partial class TKeyRatioNorUtils {
    public class KeyRatioNorUtilsSelf : __na21253d601aa31a4612b438b { public KeyRatioNorUtilsSelf() { FInstanceTypeHandle = typeof(TKeyRatioNorUtils).TypeHandle; } }
    internal struct SubTermsOptions { public bool IncludeSubTerms; }
    internal struct BalanceSheetRowState { public AccountVisualRows.TVisualRowManager BalanceSheetVisualRowManager; } }
  partial class TTermBuffer {
    public class NorTermBufferFactory : __na21253d601aa31a4612b438b { public NorTermBufferFactory() { FInstanceTypeHandle = typeof(TTermBuffer).TypeHandle; } } }
}
