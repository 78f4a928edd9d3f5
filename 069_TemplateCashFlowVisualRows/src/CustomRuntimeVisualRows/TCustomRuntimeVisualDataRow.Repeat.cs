/*
 * Declares TCustomRuntimeVisualDataRow, the runtime layer between TCustomVisualDataRow and account
 * rows such as TVisualRow. It passes the manager, data row and visibility flag to its base.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;
using AccountRowIntervalUnit;
using RowAttributeUnit;
using StorageXmlIndexUnit;
using CustomDataRows;
using CustomVisualRows;

namespace CustomRuntimeVisualRows
{
    [TUnitName("CustomRuntimeVisualRows")]
    public class TCustomRuntimeVisualDataRow : CustomVisualRows.TCustomVisualDataRow
    {
        public TCustomRuntimeVisualDataRow(
            [In]TCustomVisualRowManager aRowmanager,
            [In]CustomDataRows.TCustomDataRow aRow,
            [DefaultParameterValue(true)]
            bool aVisible)
            :
            base(aRowmanager, aRow, aVisible)
        {
        }
    }
}
