/*
 * Declares the visual row hierarchy. TCustomVisualDataRow and TVisualSumRow derive from
 * TCustomVisualRow. TVisualRowProxy and TVisualSumRowProxy derive from the abstract
 * TCustomVisualRowProxy, and TSavedRowData sits alongside them. The row constructors pass only the
 * manager and a visibility flag to TCustomVisualRow.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;
using AccountRowIntervalUnit;
using RowAttributeUnit;
using AccountRowManagerXml;
using AccountRowModelManagerUnit;
using CustomDataRows;

namespace CustomVisualRows
{
    [TUnitName("CustomVisualRows")]
    public class TCustomVisualDataRow : TCustomVisualRow
    {
        public TCustomVisualDataRow(
            [In] TCustomVisualRowManager aRowmanager,
            [In] CustomDataRows.TCustomDataRow aRow,
            [DefaultParameterValue(true)] bool aVisible)
            : base(aRowmanager, aVisible)
        {
        }
    }
    [TUnitName("CustomVisualRows")]
    public class TVisualSumRow : TCustomVisualRow
    {
        /// <summary>
        /// Sum rows always pass true as the visibility flag, so unlike data rows they are never
        /// constructed hidden.
        /// </summary>
        public TVisualSumRow(
            [In] TCustomVisualRowManager aRowmanager,
            [In] TCustomVisualDataRow aParentRow,
            [In] bool aTotalSum)
            :
            base(aRowmanager, true)
        {
        }
    }
    [TUnitName("CustomVisualRows")]
    public abstract class TCustomVisualRowProxy
    {
    }
    [TUnitName("CustomVisualRows")]
    public class TVisualSumRowProxy : TCustomVisualRowProxy
    {
        /// <summary>
        /// Both proxy constructors call the parameterless base constructor of
        /// TCustomVisualRowProxy.
        /// </summary>
        public TVisualSumRowProxy(
            CustomDataRows.TCustomDataRow aDataRow,
            bool aTotalSum)
            : 
            base()
        {
        }
    }
    [TUnitName("CustomVisualRows")]
    public class TSavedRowData
    {
    }
    [TUnitName("CustomVisualRows")]
    public class TVisualRowProxy : TCustomVisualRowProxy
    {
        public TVisualRowProxy(CustomDataRows.TCustomDataRow aDataRow)
            :
            base()
        {
        }
    }
}
