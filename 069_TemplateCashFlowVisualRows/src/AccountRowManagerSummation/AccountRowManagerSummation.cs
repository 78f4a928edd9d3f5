/*
 * Totals the value columns of three kinds of row tree by running SumRow over the row manager's
 * root with a TCalculateSum accumulator. When a round row exists, each Summation compares, per
 * column, the decimal-adjusted unrounded total with the sum of rounded values and hands the
 * differences to SetRoundRowDiff. If any column differs, it clears the accumulator and sums again,
 * so the totals are computed after the new difference is set. The income statement and balance
 * sheet variants also refill NonBookedValue from their totals.
 */
namespace AccountRowManagerSummation
{
    using System;
    using Borland.Delphi;
    using AccountRowManagerTypes;
    using CustomRuntimeVisualRows;
    using CustomVisualRows;

    [Borland.Delphi.TUnitNameAttribute("AccountRowManagerSummation")]
    public class TIncomeStatementSummation : CustomRuntimeVisualRows.TCustomSummation
    {
        public override void Summation()
        {
            System.Int32 vIdx;
            this.ResetRoundRowDiff();
            // The accumulator skips YearNetProfitLossRow, so that row's values stay out of
            // TotalValues.
            TIncomeStatementSummation.TISCalculateSum vSum = new TIncomeStatementSummation.TISCalculateSum(this.HasRoundRow(), RowManager.YearNetProfitLossRow);
            this.SumRow((CustomVisualRows.TCustomVisualDataRow)(RowManager.Root), vSum);
            NonBookedValue.ClearValues();
            // NonBookedValue becomes the total of all other rows plus the year net profit/loss
            // row's own values; with no such row it stays cleared.
            if (this.RowManager.YearNetProfitLossRow != null) {
                NonBookedValue.AddValues(vSum.TotalValues);
                NonBookedValue.AddValues(this.RowManager.YearNetProfitLossRow.Values);
            }
            if (this.HasRoundRow()) {
                AccountRowManagerTypes.TARMValues vDiff = new AccountRowManagerTypes.TARMValues();
                System.Boolean vFoundDiff = false;
                for (vIdx = 0;vIdx <= (RowManager.ValueColumnCount - 1);vIdx++) {
                    // Decimal-adjusted unrounded total minus the sum of rounded values; for
                    // example, an adjusted total of 100 against rounded values adding up to 99
                    // gives 1.
                    vDiff[vIdx] = RowManager.AdjustDecimals(vSum.TotalValues[vIdx]) - vSum.TotalRoundedValues[vIdx];
                    if (!vFoundDiff && vDiff[vIdx] != 0) {
                        vFoundDiff = true;
                    }
                }
                this.SetRoundRowDiff(vDiff);
                // The second pass runs only if some column differs; when every difference is zero,
                // the first totals stand.
                if (vFoundDiff) {
                    vSum.Clear();
                    this.SumRow((CustomVisualRows.TCustomVisualDataRow)(RowManager.Root), vSum);
                }
                vDiff.Free();
            }
            vSum.Free();
        }

        public TIncomeStatementSummation() : base()
        {
        }
        
        /// <summary>
        /// Accumulator that adds every data row except the year net profit/loss row given to its
        /// constructor.
        /// </summary>
        internal class TISCalculateSum : CustomRuntimeVisualRows.TCalculateSum
        {
            internal CustomVisualRows.TCustomVisualRow FYearNetProfitLossRow;
            public TISCalculateSum(System.Boolean aHasRoundRow, CustomVisualRows.TCustomVisualRow aYearNetProfitLossRow) : base(aHasRoundRow)
            {
                this.FYearNetProfitLossRow = aYearNetProfitLossRow;
            }

            public override void AddValues(CustomVisualRows.TCustomVisualDataRow aRow)
            {
                if (!System.Object.Equals(aRow, FYearNetProfitLossRow)) {
                    base.AddValues(aRow);
                }
            }
        }
    } // TIncomeStatementSummation
    [Borland.Delphi.TUnitNameAttribute("AccountRowManagerSummation")]
    public class TBalanceSheetSummation : CustomRuntimeVisualRows.TCustomSummation
    {
        public override void Summation()
        {
            System.Int32 vIdx;
            this.ResetRoundRowDiff();
            // Sums only when the root has exactly two children and both are data rows; otherwise
            // nothing happens beyond the reset, and NonBookedValue is left as it was.
            if ((RowManager.Root.ChildCount == 2) && ( (RowManager.Root.get_Children(0)) is CustomVisualRows.TCustomVisualDataRow ) && ( (RowManager.Root.get_Children(1)) is CustomVisualRows.TCustomVisualDataRow )) {
                CustomRuntimeVisualRows.TCalculateSum vBreaks = new CustomRuntimeVisualRows.TCalculateSum(this.HasRoundRow());
                CustomRuntimeVisualRows.TCalculateSum vLiabilities = new CustomRuntimeVisualRows.TCalculateSum(this.HasRoundRow());
                // The first child is summed as Breaks and the second as Liabilities, each in its
                // own accumulator.
                CustomVisualRows.TCustomVisualDataRow vBreaksDataRow = (CustomVisualRows.TCustomVisualDataRow)(RowManager.Root.get_Children(0));
                CustomVisualRows.TCustomVisualDataRow vLiabilitiesDataRow = (CustomVisualRows.TCustomVisualDataRow)(RowManager.Root.get_Children(1));
                this.SumRow(vBreaksDataRow, vBreaks);
                this.SumRow(vLiabilitiesDataRow, vLiabilities);
                NonBookedValue.ClearValues();
                // NonBookedValue is the sum of both sides' unrounded totals.
                NonBookedValue.AddValues(vBreaks.TotalValues);
                NonBookedValue.AddValues(vLiabilities.TotalValues);
                if (this.HasRoundRow()) {
                    AccountRowManagerTypes.TARMValues vDiff = new AccountRowManagerTypes.TARMValues();
                    System.Boolean vFoundDiff = false;
                    for (vIdx = 0;vIdx <= (RowManager.ValueColumnCount - 1);vIdx++) {
                        // Computed as rounded minus adjusted and then flipped by ChangeSign,
                        // giving adjusted minus rounded as in the other summations. For example,
                        // rounded sums of 60 and 39 against an adjusted combined total of 100 give
                        // -1, then 1.
                        vDiff[vIdx] = vLiabilities.TotalRoundedValues[vIdx] + vBreaks.TotalRoundedValues[vIdx] - RowManager.AdjustDecimals(vLiabilities.TotalValues[vIdx] + vBreaks.TotalValues[vIdx]);
                        if (!vFoundDiff && vDiff[vIdx] != 0) {
                            vFoundDiff = true;
                        }
                    }
                    vDiff.ChangeSign();
                    this.SetRoundRowDiff(vDiff);
                    if (vFoundDiff) {
                        vBreaks.Clear();
                        vLiabilities.Clear();
                        this.SumRow(vBreaksDataRow, vBreaks);
                        this.SumRow(vLiabilitiesDataRow, vLiabilities);
                    }
                    vDiff.Free();
                }
                vBreaks.Free();
                vLiabilities.Free();
            }
        }

        public TBalanceSheetSummation() : base()
        {
        }
    } // TBalanceSheetSummation

    [Borland.Delphi.TUnitNameAttribute("AccountRowManagerSummation")]
    public class TCashFlowSummation : CustomRuntimeVisualRows.TCustomSummation
    {
        public override void Summation()
        {
            System.Int32 vIdx;
            this.ResetRoundRowDiff();
            TCashFlowSummation.TCFCalculateSum vSum = new TCashFlowSummation.TCFCalculateSum(this.HasRoundRow());
            // Unlike the other two summations, this one does not set NonBookedValue.
            this.SumRow((CustomVisualRows.TCustomVisualDataRow)(RowManager.Root), vSum);
            if (this.HasRoundRow()) {
                AccountRowManagerTypes.TARMValues vDiff = new AccountRowManagerTypes.TARMValues();
                System.Boolean vFoundDiff = false;
                for (vIdx = 0;vIdx <= (RowManager.ValueColumnCount - 1);vIdx++) {
                    vDiff[vIdx] = RowManager.AdjustDecimals(vSum.TotalValues[vIdx]) - vSum.TotalRoundedValues[vIdx];
                    if (!vFoundDiff && vDiff[vIdx] != 0) {
                        vFoundDiff = true;
                    }
                }
                this.SetRoundRowDiff(vDiff);
                if (vFoundDiff) {
                    vSum.Clear();
                    this.SumRow((CustomVisualRows.TCustomVisualDataRow)(RowManager.Root), vSum);
                }
                vDiff.Free();
            }
            vSum.Free();
        }
        
        public TCashFlowSummation() : base()
        {
        }
        
        /// <summary>
        /// Accumulator that leaves TCashFlowVisualContentRow rows out of the totals and adds all
        /// other data rows.
        /// </summary>
        internal class TCFCalculateSum : CustomRuntimeVisualRows.TCalculateSum
        {
            public override void AddValues(CustomVisualRows.TCustomVisualDataRow aRow)
            {
                if (!((aRow) is CashFlowVisualRows.TCashFlowVisualContentRow)) {
                    base.AddValues(aRow);
                }
            }

            public TCFCalculateSum(System.Boolean aHasRoundRow)
                : base(aHasRoundRow)
            {
            }
        }
    } // TCashFlowSummation
} // "AccountRowManagerSummation"
