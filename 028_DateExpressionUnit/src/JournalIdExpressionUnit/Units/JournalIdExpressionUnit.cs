/*
 * Initialises, in order, the Borland.Delphi System unit, the VCL XML, Variants, Classes and
 * SysUtils units and the expression, statement, accounts-manager, journal-entry-test,
 * query-constant, XML, query-routine and string units, then runs Initialize. The nested
 * TypeReferences class holds one field of type TJournalIdExpression.
 */
namespace JournalIdExpressionUnit.Units {
    public sealed class JournalIdExpressionUnit {
        /// <summary>
        /// The runtime calls this once before the class is first used. RunClassConstructor runs a
        /// type's static constructor only when it has not already run, so units shared with sibling
        /// expression units are set up only once.
        /// </summary>
        static JournalIdExpressionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalIdExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit.Units.JournalEntryTestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
            // Runs after every dependency is ready; the empty body does nothing further.
            Initialize();
        }
        public static void Initialize() {
        }
        /// <summary>
        /// Names TJournalIdExpression through a private field of the same name.
        /// </summary>
        private sealed class TypeReferences {
            private TJournalIdExpression TJournalIdExpression;
        }
    }
}
