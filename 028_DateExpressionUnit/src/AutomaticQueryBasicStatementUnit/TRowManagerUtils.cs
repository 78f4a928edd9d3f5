/*
 * Static helpers that take a row manager type or a visual row manager with a marked row type.
 * RowManagerNeeded does nothing, GetVisualRowManager and GetAccountsForMarkedRow return null, and
 * GetUBForMarkedRow returns 0 whatever is passed, so callers must handle null and zero results.
 * Free, FieldAddress and Dispatch pass this instance on to TObjectHelper.
 */
#region Using Directives


#endregion

namespace AutomaticQueryBasicStatementUnit {
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using ReportTypesUnit;
    using AutomaticQueryBaseReportUnit;
    using XmlUnit;
    using CustomVisualRows;
    using TransactionAnalysisTypes;
    using TaStatementUnit;
    using TaBaseReportUnit;
    using JournalEntryStatementUnit;
    using AccountStatementUnit;
    using TaQueryUnit;

    [TUnitName("AutomaticQueryBasicStatementUnit")]
    public class TRowManagerUtils {
        
        public static void RowManagerNeeded() {
        }
        
        public static CustomVisualRows.TCustomVisualRowManager GetVisualRowManager(TaStatementUnit.TRowManagerType RowManagerType) {
            return null;
        }
        
        /// <summary>
        /// AddAmounts is true when the caller leaves it out.
        /// </summary>
        public static Borland.Vcl.TStringList GetAccountsForMarkedRow( CustomVisualRows.TCustomVisualRowManager VisualRowManager, TransactionAnalysisTypes.TMarkedRowType MarkedRowType, [DefaultParameterValue(true)] bool AddAmounts) {
            return null;
        }
        
        public static double GetUBForMarkedRow( CustomVisualRows.TCustomVisualRowManager VisualRowManager, TransactionAnalysisTypes.TMarkedRowType MarkedRowType) {
            return 0;
        }

        /// <summary>
        /// Releases the instance through TObjectHelper.Free, passing this object.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes the unit's class constructor run before this type is first used.
        /// </summary>
        static TRowManagerUtils() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AutomaticQueryBasicStatementUnit.Units.AutomaticQueryBasicStatementUnit).TypeHandle);
        }
    }
}
