/*
 * Template versions of the visual row classes. The manager wraps every data row in a visible
 * TTemplateVisualDataRow and the data root in a hidden one, and it passes adding rows to the
 * shared static TVisualRowManager.AddNewRow.
 */
namespace TemplateAccountVisualRows
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using AccountVisualRows;
    using CustomDataRows;
    using CustomTemplateRows;
    using TemplateAccountRows;
    using CustomTemplateVisualRows;
    using CustomVisualRows;
    using RowUnit;

    [Borland.Delphi.TUnitNameAttribute("TemplateAccountVisualRows")]
    public partial class TTemplateVisualDataRow : CustomTemplateVisualRows.TCustomTemplateVisualDataRow
    {
        public TTemplateVisualDataRow(CustomVisualRows.TCustomVisualRowManager aRowmanager, CustomDataRows.TCustomDataRow aRow, System.Boolean aVisible = true) : base(aRowmanager, aRow, aVisible)
        {
        }
    } // TTemplateVisualDataRow

    [Borland.Delphi.TUnitNameAttribute("TemplateAccountVisualRows")]
    public class TTemplateVisualRowManager : CustomTemplateVisualRows.TCustomTemplateVisualRowManager
    {
        protected internal override CustomVisualRows.TCustomVisualDataRow CreateVisualRow(CustomDataRows.TCustomDataRow aDataRow)
        {
            return new TTemplateVisualDataRow(this, aDataRow, true);
        }

        protected internal override RowUnit.TRow CreateRoot()
        {
            // The root is created hidden and requires the data root to be a TTemplateDataRow.
            return new TTemplateVisualDataRow(this, (TemplateAccountRows.TTemplateDataRow)(DataRowManager.Root), false);
        }

        public TTemplateVisualRowManager(CustomTemplateRows.TCustomTemplateDataRowManager aDataRowManager) : base(aDataRowManager)
        {
            this.InitAfterConstruction();
        }

        public override void Destroy()
        {
            if (!this.Disposed_) {
                // FDestroying is set before the base destructor runs, and Disposed_ stops a second
                // Destroy call from doing anything.
                this.FDestroying = true;
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        public override void AddNewRow(CustomVisualRows.TCustomVisualRow aCurrentRow)
        {
            // The static helper receives this manager explicitly as the manager to add the row to.
            AccountVisualRows.TVisualRowManager.AddNewRow(this, aCurrentRow);
        }
    }
} // "TemplateAccountVisualRows"
