/*
 * Defines the drag rules shared by content rows in a template cash-flow tree: only another content
 * row can be dropped on one, and the drop itself is left to the base class.
 */
namespace TemplateCashFlowVisualRows
{
    using System;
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
    /// The TTemplateCashFlowVisualContentRow class.
    /// </summary>
    [TUnitName("TemplateCashFlowVisualRows")]
    public partial class TTemplateCashFlowVisualContentRow : TTemplateCashFlowVisualRow
    {
        /// <summary>
        /// Another content row within the same parent goes before this row when it comes from below
        /// (higher ListIndex) and after it when it comes from above; from a different parent it
        /// goes after. For example, a source at index 3 over a target at index 1 gives rzBefore.
        /// The row itself and every other type get no zone.
        /// </summary>
        protected internal override TRowZones DragOverRow([In] TCustomVisualRow Source) => Source switch
        {
            TTemplateCashFlowVisualContentRow when !Object.Equals(Source, this) => Object.Equals(Parent,
                Source.Parent)
                ? Source.ListIndex > ListIndex ? TRowZones.rzBefore : TRowZones.rzAfter
                : TRowZones.rzAfter,
            _ => 0
        };

        /// <summary>
        /// Adds no handling of its own and defers to the base drop.
        /// </summary>
        protected internal override void DragDropRow([In] TCustomVisualRow Source, TRowZone RowZone)
            => base.DragDropRow(Source, RowZone);

        static TTemplateCashFlowVisualContentRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.Units.TemplateCashFlowVisualRows)
                .TypeHandle);
        }

        public TTemplateCashFlowVisualContentRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow,
            [DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible)
        { }
    }
}
