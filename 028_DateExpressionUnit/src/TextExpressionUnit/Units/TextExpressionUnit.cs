/*
 * Defines three resource-key constants for text-expression label captions. Its static constructor
 * initialises, in the order listed, the Borland.Delphi System unit, the VCL Classes, Windows, XML,
 * Variants and SysUtils units and the expression, statement, accounts-manager, journal-entry-test,
 * XML, query and string units, then calls Initialize. The nested TypeReferences class holds one
 * field for each of five text-expression types.
 */
namespace TextExpressionUnit.Units {
    public sealed partial class TextExpressionUnit {
        /// <summary>
        /// Values follow the pattern class name, colon, constant name, as in
        /// "TextExpressionUnit:cJournalEntryTextExprLabelCaption", which keeps them distinct from
        /// the keys of other classes that use their own class name as the prefix.
        /// </summary>
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cJournalEntryTextExprLabelCaption = "TextExpressionUnit:cJournalEntryTextExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cLedgerEntryTextExprLabelCaption = "TextExpressionUnit:cLedgerEntryTextExprLabelCaption";
        [Borland.Delphi.TResourceKeyStringAttribute]
        public const string cMyTest = "TextExpressionUnit:cMyTest";
        /// <summary>
        /// Runs once before the class is first used. RunClassConstructor runs a listed type's
        /// static constructor only if it has not already run, so this list fixes the order of
        /// first-time setup.
        /// </summary>
        static TextExpressionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TextExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit.Units.JournalEntryTestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
            // Called after all the listed units are ready; its body is empty.
            Initialize();
        }
        public static void Initialize() {
        }
        /// <summary>
        /// Holds a private field, named after its type, for TTextExpression and for each of the
        /// four journal-entry and ledger-entry text-expression types.
        /// </summary>
        private sealed class TypeReferences {
            private TTextExpression TTextExpression;
            private TJournalEntryTextExpression TJournalEntryTextExpression;
            private TLedgerEntryTextExpression TLedgerEntryTextExpression;
            private TSecondLedgerEntryTextExpression TSecondLedgerEntryTextExpression;
            private TContraAccountLedgerEntryTextExpression TContraAccountLedgerEntryTextExpression;
        }
    }
}
