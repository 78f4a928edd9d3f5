/*
 * Declares the template cash-flow row class for additional rows; in the code here it takes all its
 * behaviour, including its drag-and-drop rules, from TTemplateCashFlowVisualContentRow.
 */
namespace TemplateCashFlowVisualRows
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AccountRowManagerTypes;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Data;
    using Borland.Delphi.Exceptions;
    using Borland.Delphi.Math;
    using Borland.Delphi.Retrieved;
    using Borland.Delphi.Strings;
    using Borland.Delphi.Strings.anonymous_method_types;
    using CustomDataRows;
    using CustomTemplateVisualRows;
    using CustomVisualRows;
    using RowAccountUnit;
    using RowAttributeUnit;
    using RowUnit;
    using TemplateCashFlowRows;


    /// <summary>
    /// The TTemplateCashFlowVisualAdditionalRow class.
    /// </summary>
    [TUnitName("TemplateCashFlowVisualRows")]
    public partial class TTemplateCashFlowVisualAdditionalRow : TTemplateCashFlowVisualContentRow
    {
        /// <summary>
        /// Runs the unit's class constructor before the type is first used.
        /// </summary>
        static TTemplateCashFlowVisualAdditionalRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.Units.TemplateCashFlowVisualRows)
                .TypeHandle);
        }

        /// <summary>
        /// Hands the manager, the data row and the visibility, true by default, unchanged to the
        /// content row constructor.
        /// </summary>
        public TTemplateCashFlowVisualAdditionalRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow,
            [DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible)
        { }
    }
}
