/*
 * Defines where rows may be dropped onto a header row in a template cash-flow tree; the drop
 * itself is left to the base class.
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
    /// The TTemplateCashFlowVisualHeaderRow class.
    /// </summary>
    [TUnitName("TemplateCashFlowVisualRows")]
    public partial class TTemplateCashFlowVisualHeaderRow : TTemplateCashFlowVisualRow
    {
        /// <summary>
        /// Another header may go before or after this one: before when both share a parent and the
        /// source has the higher ListIndex, after otherwise. The row itself and any header that is
        /// an ancestor of this row are refused, so a header never moves into its own subtree. A
        /// header sum may only become a child, and every other type gets no zone.
        /// </summary>
        protected internal override TRowZones DragOverRow([In] TCustomVisualRow Source) => Source switch
        {
            TTemplateCashFlowVisualHeaderRow
                when !Object.Equals(Source, this) && !Source.IsParentTo(this) =>
                Object.Equals(Parent, Source.Parent)
                    ? Source.ListIndex > ListIndex ? TRowZones.rzBefore : TRowZones.rzAfter
                    : TRowZones.rzAfter,
            TTemplateCashFlowVisualHeaderSumRow => TRowZones.rzAsChild,
            _ => 0
        };

        /// <summary>
        /// Defers the drop to the base class unchanged.
        /// </summary>
        protected internal override void DragDropRow([In] TCustomVisualRow Source, TRowZone RowZone)
            => base.DragDropRow(Source, RowZone);

        static TTemplateCashFlowVisualHeaderRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.Units.TemplateCashFlowVisualRows)
                .TypeHandle);
        }

        public TTemplateCashFlowVisualHeaderRow([In] TCustomVisualRowManager aRowmanager, [In] TCustomDataRow aRow,
            [DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible)
        { }
    }
}
