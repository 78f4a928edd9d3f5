/*
 * Supplies nine resource-key constants for the captions of date, day-number and period expression
 * labels. Its static constructor first brings up, in a fixed order, the Borland.Delphi System
 * unit, the VCL XML, Variants, Controls, SysUtils, DateUtils and Math units and the
 * transaction-analysis units it names, and only then runs its own Initialize. The nine keys pair
 * three sources (journal entry, journal entry register date and ledger entry) with three kinds of
 * value. The nested TypeReferences class holds one field of each of the seven date-expression
 * types.
 */
namespace DateExpressionUnit.Units {
    public sealed class DateExpressionUnit {
        /// <summary>
        /// Each value is the class name, a colon and the constant's own name, so
        /// cJournalEntryDateExprLabelCaption holds
        /// "DateExpressionUnit:cJournalEntryDateExprLabelCaption"; a new key that keeps this
        /// pattern cannot clash with another key of this class.
        /// </summary>
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryDateExprLabelCaption = "DateExpressionUnit:cJournalEntryDateExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryRegisterDateExprLabelCaption = "DateExpressionUnit:cJournalEntryRegisterDateExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cLedgerEntryDateExprLabelCaption = "DateExpressionUnit:cLedgerEntryDateExprLabelCaption";
        /// <summary>
        /// The day-number keys list the same three sources, in the same order, as the date keys
        /// above.
        /// </summary>
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryDayNumberExprLabelCaption = "DateExpressionUnit:cJournalEntryDayNumberExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryRegisterDateDayNumberExprLabelCaption = "DateExpressionUnit:cJournalEntryRegisterDateDayNumberExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cLedgerEntryDayNumberExprLabelCaption = "DateExpressionUnit:cLedgerEntryDayNumberExprLabelCaption";
        /// <summary>
        /// The period keys complete the grid, again in the order journal entry, register date,
        /// ledger entry.
        /// </summary>
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryPeriodExprLabelCaption = "DateExpressionUnit:cJournalEntryPeriodExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryRegisterDatePeriodExprLabelCaption = "DateExpressionUnit:cJournalEntryRegisterDatePeriodExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cLedgerEntryPeriodExprLabelCaption = "DateExpressionUnit:cLedgerEntryPeriodExprLabelCaption";
        /// <summary>
        /// The runtime runs this once, before the class is first used. Each RunClassConstructor
        /// call runs that type's static constructor if it has not yet run, so the listed types come
        /// up in exactly this order.
        /// </summary>
        static DateExpressionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestUnit.Units.TestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit.Units.JournalEntryTestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
            // Initialize comes last so that every type above is ready when it runs.
            Initialize();
        }
        /// <summary>
        /// Its body is empty, so calling it again, whether directly or from the static constructor,
        /// has no further effect.
        /// </summary>
        public static void Initialize() {
        }
        /// <summary>
        /// Holds one private field per date-expression type, each named after its type, so all
        /// seven types are referenced from this class.
        /// </summary>
        private sealed class TypeReferences {
            private TDateExpression TDateExpression;
            private TAccountJournalEntryDateExpression TAccountJournalEntryDateExpression;
            private TJournalEntryDateExpression TJournalEntryDateExpression;
            private TJournalEntryRegisteredDateExpression TJournalEntryRegisteredDateExpression;
            private TLedgerEntryDateExpression TLedgerEntryDateExpression;
            private TSecondLedgerEntryDateExpression TSecondLedgerEntryDateExpression;
            private TContraAccountLedgerEntryDateExpression TContraAccountLedgerEntryDateExpression;
        }
    }
}
