namespace AccountRowManagerSummation
{
  using AccountRowManagerTypes;
  using AccountVisualRows;
  using CustomRuntimeRows;
  using CustomRuntimeVisualRows;
  using CustomVisualRows;
  using RowAttributeUnit;

  /// <summary>
  /// The Income Statement (inkomst) Summation outrow calculates the net profit/loss per year
  /// </summary>
  public class TIncomeStatementSummation : TCustomSummation
  {

    /// <summary>
    /// The sum calculation for the income statement. It is nested and internal, so only this
    /// summation uses it.
    /// </summary>
    internal class TISCalculateSum : TCalculateSum
    {
    }
  }

  /// <summary>
  /// The balance sheet summation. Unlike the other two summations, it declares no nested
  /// TCalculateSum here.
  /// </summary>
  public class TBalanceSheetSummation : TCustomSummation
  {
  }

  /// <summary>
  /// The cash flow summation, which carries its own nested sum calculation.
  /// </summary>
  public class TCashFlowSummation : TCustomSummation
  {

    /// <summary>
    /// The sum calculation for cash flow templates, internal to this assembly.
    /// </summary>
    internal class TCFCalculateSum : TCalculateSum
    {
    }
  }
}
