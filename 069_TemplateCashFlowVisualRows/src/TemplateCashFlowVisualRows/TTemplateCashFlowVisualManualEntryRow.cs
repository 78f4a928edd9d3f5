namespace TemplateCashFlowVisualRows
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AccountRowManagerTypes;
    using AccountsManagerApi;
    using AdditionalInformationInputRowManagerUnit;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Data;
    using Borland.Delphi.Exceptions;
    using Borland.Delphi.Math;
    using Borland.Delphi.Retrieved;
    using Borland.Delphi.Strings;
    using Borland.Delphi.Strings.anonymous_method_types;
    using CashFlowRowManager;
    using CashFlowRowManagerDefs;
    using CommonDataTypes;
    using Contract;
    using CorporationUnit;
    using CustomDataRows;
    using CustomRowManager;
    using CustomTemplateVisualRows;
    using CustomVisualRows;
    using CustomVisualRowsAttributeList;
    using DayListUnit;
    using IoIEventMgrInfra;
    using IoIPropertyMgrInfra;
    using MetaAttributes;
    using RowAccountUnit;
    using RowActionUnit;
    using RowAttributeUnit;
    using RowManager;
    using RowUnit;
    using RuntimeDataRowsEvents;
    using SaldoListUnit;
    using Signature;
    using Storage;
    using TemplateCashFlowRows;
    using VoucherRowManagerUnit;
    using VoucherRows;
    using VouchersUnit;
    using Xml;


    /// <summary>
    /// The TTemplateCashFlowVisualManualEntryRow class.
    /// </summary>
    [TUnitName("TemplateCashFlowVisualRows")]
    public class TTemplateCashFlowVisualManualEntryRow : TTemplateCashFlowVisualContentRow
    {
        /// <summary>
        /// Inherits the drag rules of content rows unchanged.
        /// </summary>
        static TTemplateCashFlowVisualManualEntryRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowVisualRows.Units.TemplateCashFlowVisualRows)
                .TypeHandle);
        }

        public TTemplateCashFlowVisualManualEntryRow([In] TCustomVisualRowManager aRowmanager,
            [In] TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible) : base(aRowmanager, aRow, aVisible)
        { }
    }
}
