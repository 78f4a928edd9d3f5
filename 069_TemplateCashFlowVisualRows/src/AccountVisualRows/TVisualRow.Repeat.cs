/*
 * Declares TVisualRow, the account-specific visual data row. Its constructor passes the row
 * manager, data row and visibility flag unchanged to TCustomRuntimeVisualDataRow.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using CustomRuntimeVisualRows;
using AccountRowIntervalUnit;
using RowAttributeUnit;
using AccountRows;
using AccountRowManagerXml;
using RowUnit;

namespace AccountVisualRows
{
    [TUnitName("AccountVisualRows")]
    public class TVisualRow : CustomRuntimeVisualRows.TCustomRuntimeVisualDataRow
    {
        /// <summary>
        /// aVisible carries a default of true through DefaultParameterValue.
        /// </summary>
        public TVisualRow(
            [In] TVisualRowManager aRowmanager,
            [In]
            AccountRows.TDataRow aRow,
            [DefaultParameterValue(true)]
            bool aVisible)
            :
            base(aRowmanager, aRow, aVisible)
        {
        }
    }
}
