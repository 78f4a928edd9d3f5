/*
 * Declares a template visual data row that, in the code here, adds nothing to TCustomVisualDataRow
 * beyond running its unit's class constructor.
 */
namespace CustomTemplateVisualRows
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
    using CustomVisualRows;
    using RowAccountUnit;
    using RowAttributeUnit;
    using RowUnit;


    /// <summary>
    /// The TCustomTemplateVisualDataRow class.
    /// </summary>
    [TUnitName("CustomTemplateVisualRows")]
    public partial class TCustomTemplateVisualDataRow : TCustomVisualDataRow
    {
        /// <summary>
        /// Runs the unit's class constructor before the type is first used.
        /// </summary>
        static TCustomTemplateVisualDataRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateVisualRows.Units.CustomTemplateVisualRows)
                .TypeHandle);
        }

        /// <summary>
        /// Passes the row manager, the data row and the visibility, true unless given, straight to
        /// the base constructor.
        /// </summary>
        public TCustomTemplateVisualDataRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow,
            [DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible)
        { }
    }
}
