/*
 * Computes how a cash-flow account row contributes to its parent. When the parent's cash-flow data
 * row has Data, that object derives the account's values from the account id and this row's
 * values; otherwise this row's values are used unchanged. The result is then added to or
 * subtracted from the parent's values.
 */
namespace CashFlowVisualRows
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
    using Borland.Delphi.System;
    using CashFlowRows;
    using CustomDataRows;
    using CustomRuntimeVisualRows;
    using CustomVisualRows;
    using RowAccountUnit;
    using RowAttributeUnit;
    using RowUnit;


    /// <summary>
    /// The TCashFlowAccountRow class.
    /// </summary>
    [TUnitName("CashFlowVisualRows")]
    public partial class TCashFlowAccountRow : TRuntimeAccountRow
    {
        /// <summary>
        /// Overrides the base contribution so the parent receives the value derived for this
        /// account rather than the raw row values; a row without a parent does nothing.
        /// </summary>
        protected internal override void UpdateParentValue(bool Add)
        {
            if (this.Parent is not null)
            {
                TARMValues aAccountValues = new TARMValues();
                try
                {
                    // The parent must be a TCashFlowVisualRow backed by a TCashFlowRow, or the
                    // casts throw.
                    TCashFlowRow aCashFlowRow = ((TCashFlowRow)(((TCashFlowVisualRow)(this.Parent)).DataRow));
                    if (aCashFlowRow.Data is not null)
                    {
                        aCashFlowRow.Data.GetAccountValue(this.RowAccount.AccountId, this.Values, aAccountValues);
                    }
                    else
                    {
                        aAccountValues.Assign(this.Values);
                    }
                    
                    // The caller subtracts with Add false before a value change and adds with Add
                    // true after it, so both calls must derive the contribution the same way.
                    if (Add)
                    {
                        ((TCustomVisualRow)(this.Parent)).Values.AddValues(aAccountValues);
                    }
                    else
                    {
                        ((TCustomVisualRow)(this.Parent)).Values.SubValues(aAccountValues);
                    }
                }
                finally
                {
                    // The temporary values object is freed even if the lookup throws.
                    aAccountValues.Free();
                }
            }
        }

        static TCashFlowAccountRow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowVisualRows.Units.CashFlowVisualRows).TypeHandle);
        }

        public TCashFlowAccountRow([In] TCustomRuntimeVisualRowManager aRowmanager, [In] TAccountProxy aAccount)
            : base(aRowmanager, aAccount)
        { }
    }
}
