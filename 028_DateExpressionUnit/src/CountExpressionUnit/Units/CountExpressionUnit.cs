/*
 * Makes sure the System, XML, Variants and SysUtils classes and several expression, statement,
 * account, date, test and query helper classes have run their static initializers before this
 * class is used. It then calls its own InitializeUnit hook, which is empty. A nested static class
 * holds one static field for each of the eight count expression types.
 */
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace CountExpressionUnit.Units
{
    public sealed class CountExpressionUnit
    {
        /// <summary>
        /// Runs once, on first use of the class. Each RunClassConstructor call runs the named
        /// type's static constructor only if it has not already run, so the dependencies are set up
        /// in the listed order.
        /// </summary>
        static CountExpressionUnit()
        {
            // This type's own initializer is already in progress on this thread, so the runtime
            // returns here without running it a second time.
            RuntimeHelpers.RunClassConstructor(typeof(CountExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TestUnit.Units.TestUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit.Units.JournalEntryTestUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            // Runs last, after every type above is initialized, so code added to InitializeUnit
            // can rely on all of them.
            InitializeUnit();
        }
        /// <summary>
        /// Calling this first also triggers the static constructor, so the dependencies are in
        /// place before the empty body runs.
        /// </summary>
        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Never instantiated. Its private static fields are not assigned, so each keeps its
        /// default null value.
        /// </summary>
        private static class UnitTypeReferences
        {
            private static TCountExpression TCountExpression;
            private static TJournalEntryLedgerEntryCountExpression TJournalEntryLedgerEntryCountExpression;
            private static TAccountLedgerEntryCountExpression TAccountLedgerEntryCountExpression;
            private static TAccountBalanceOccurrenceCountExpression TAccountBalanceOccurrenceCountExpression;
            private static TAccountLedgerEntryOccurrenceCountExpression TAccountLedgerEntryOccurrenceCountExpression;
            private static TAccountPeriodLedgerEntryCountExpression TAccountPeriodLedgerEntryCountExpression;
            private static TAccountPeriodBalanceOccurrenceCountExpression TAccountPeriodBalanceOccurrenceCountExpression;
            private static TAccountPeriodLedgerEntryOccurrenceCountExpression TAccountPeriodLedgerEntryOccurrenceCountExpression;
        }
    }
}
