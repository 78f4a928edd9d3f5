/*
 * Initialises, in order, the Borland.Delphi System unit, the VCL Classes, XML, Variants and
 * SysUtils units and the expression, statement, accounts-manager, journal-entry-test, query and
 * XML units it lists, then runs its own Initialize hook. The nested TypeReferences class holds a
 * single field of type TJournalEntryIdExpression.
 */
namespace JournalEntryIdExpressionUnit.Units {
    public sealed class JournalEntryIdExpressionUnit {
        /// <summary>
        /// The runtime runs this once before the class is first used. Each RunClassConstructor call
        /// runs that type's static constructor only if it has not run yet, so a type shared with
        /// other units, such as JournalEntryTestUnit, is set up once, by whichever unit reaches it
        /// first.
        /// </summary>
        static JournalEntryIdExpressionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryIdExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit.Units.JournalEntryTestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
            // Called after all the dependencies above; its empty body adds no work.
            Initialize();
        }
        public static void Initialize() {
        }
        /// <summary>
        /// Refers to TJournalEntryIdExpression through one private field named after the type.
        /// </summary>
        private sealed class TypeReferences {
            private TJournalEntryIdExpression TJournalEntryIdExpression;
        }
    }
}
