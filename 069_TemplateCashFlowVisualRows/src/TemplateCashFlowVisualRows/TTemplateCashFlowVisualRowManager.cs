/*
 * A visual row manager for cash flow templates. It creates a visual row class for each data row
 * according to the row's CFKind. The root row is hidden and headers are visible. Manual entry,
 * change, accounts and additional rows take their visibility from ShowContentRows. Changing
 * ShowContentRows rebuilds the whole tree, and adding a row is handed to the cash flow visual row
 * manager's shared routine.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CustomTemplateVisualRows;
using CustomVisualRows;
using CustomDataRows;
using CustomTemplateRows;
using RowUnit;
using TemplateCashFlowRows;
using CashFlowRows;

namespace TemplateCashFlowVisualRows
{
    public class TTemplateCashFlowVisualRowManager : TCustomTemplateVisualRowManager
    {
        internal bool FShowContentRows;

        internal void SetShowContentRows([In] bool Value)
        {
            // Setting the current value does nothing, so no needless rebuild happens.
            if (FShowContentRows != Value)
            {
                // The rebuild runs inside BeginUpdate/EndUpdate, and the finally block makes sure
                // EndUpdate runs even if RebuildTree throws.
                BeginUpdate();
                try
                {
                    FShowContentRows = Value;
                    // Visibility is fixed when CreateVisualRow builds each row, so rows must be
                    // recreated for a new setting to take effect.
                    RebuildTree();
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        protected internal override CustomVisualRows.TCustomVisualDataRow CreateVisualRow([In] CustomDataRows.TCustomDataRow aDataRow)
        {
            // The data row must be a TTemplateCashFlowRow, or this cast throws.
            switch (((TemplateCashFlowRows.TTemplateCashFlowRow)aDataRow).CFKind)
            {
                case CashFlowRows.TCashFlowRow.TCFKind.cfRoot:
                    return new TTemplateCashFlowVisualRow(this, aDataRow, false);
                case CashFlowRows.TCashFlowRow.TCFKind.cfHeader:
                    return new TTemplateCashFlowVisualHeaderRow(this, aDataRow, true);
                case CashFlowRows.TCashFlowRow.TCFKind.cfHeaderSum:
                    return new TTemplateCashFlowVisualHeaderSumRow(this, aDataRow, true);
                case CashFlowRows.TCashFlowRow.TCFKind.cfManualEntry:
                    // Only these four content kinds follow FShowContentRows; for example, with
                    // ShowContentRows false an accounts row is created hidden while its header
                    // stays visible.
                    return new TTemplateCashFlowVisualManualEntryRow(this, aDataRow, FShowContentRows);
                case CashFlowRows.TCashFlowRow.TCFKind.cfChange:
                    return new TTemplateCashFlowVisualChangeRow(this, aDataRow, FShowContentRows);
                case CashFlowRows.TCashFlowRow.TCFKind.cfAccounts:
                    return new TTemplateCashFlowVisualAccountsRow(this, aDataRow, FShowContentRows);
                case CashFlowRows.TCashFlowRow.TCFKind.cfAdditional:
                    return new TTemplateCashFlowVisualAdditionalRow(this, aDataRow, FShowContentRows);
                default:
                    // Any CFKind without a case here raises an exception.
                    throw new Exception("TTemplateCashFlowVisualRowManager.CreateVisualRow: Unknown CFKind.");
            }
        }

        protected internal override TRow CreateRoot()
        {
            // The root wraps the data manager's root row and is created hidden.
            return new TTemplateCashFlowVisualRow(this, ((TemplateCashFlowRows.TTemplateCashFlowRow)DataRowManager.Root), false);
        }

        public TTemplateCashFlowVisualRowManager([In] CustomTemplateRows.TCustomTemplateDataRowManager aDataRowManager) : base(aDataRowManager)
        {
            // This is assigned before InitAfterConstruction, so it already holds true if that call
            // builds rows through CreateVisualRow.
            FShowContentRows = true;
            InitAfterConstruction();
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                FDestroying = true;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public override void AddNewRow(CustomVisualRows.TCustomVisualRow aCurrentRow)
        {
            CashFlowVisualRows.TCashFlowVisualRowManager._AddNewRow(this, aCurrentRow);
        }

        /// <summary>
        /// Browsable(false) hides the property from the designer's property browser, and setting it
        /// goes through SetShowContentRows.
        /// </summary>
        [Browsable(false)]
        public bool ShowContentRows { get { return FShowContentRows; } [param: In] set { SetShowContentRows(value); } }
    }
}
