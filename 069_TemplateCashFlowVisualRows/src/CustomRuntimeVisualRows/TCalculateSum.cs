/*
 * Accumulates row sums at two precisions, raw Values and displayed VisualValues, both for the
 * current level and overall, then copies them into sum rows.
 */
using System.Runtime.InteropServices;
using CustomVisualRows;
using Borland.Delphi;

namespace CustomRuntimeVisualRows
{
  public class TCalculateSum : TAbstractCalculateSum
  {
    internal bool FHasRoundRow;
    
    public TCalculateSum( bool aHasRoundRow ) {
      FHasRoundRow = aHasRoundRow;
    }
    
    /// <summary>
    /// Each row feeds four accumulators: the two level ones at FCurrentLevel and the two totals.
    /// </summary>
    public override void AddValues( TCustomVisualDataRow aRow ) {
      this[FCurrentLevel].AddValues(aRow.Values);
      this.get_RoundedLevelValues(FCurrentLevel).AddValues(aRow.VisualValues);
      TotalValues.AddValues(aRow.Values);
      FTotalRoundedValues.AddValues(aRow.VisualValues);
    }
    
    public override void UpdateSumRow( [In] TVisualSumRow aSumRow ) {
      aSumRow.Values.Assign(this[CurrentLevel], -1);
      // With a round row, the sum row shows the total of already-rounded visual values; without
      // one, it shows the raw sum.
      if (FHasRoundRow) aSumRow.VisualValues.Assign(this.get_RoundedLevelValues(CurrentLevel), -1);
      else aSumRow.VisualValues.Assign(this[CurrentLevel], -1);
    }
    
    public override void UpdateTotalSumRow( [In] TVisualSumRow aTotalSumRow ) {
      aTotalSumRow.Values.Assign(this.TotalValues, -1);
      if (FHasRoundRow) aTotalSumRow.VisualValues.Assign(this.TotalRoundedValues, -1);
      else aTotalSumRow.VisualValues.Assign(this.TotalValues, -1);
    }
  }
}
