/*
 * Initialises, in the listed order, the Borland.Delphi System unit, the VCL XML and Variants units
 * and the expression, statement, journal-entry-test, XML and query units, then calls Initialize.
 * The nested TypeReferences class holds one field of type TJournalEntryTotalExpression.
 */
namespace JournalEntryTotalExpressionUnit.Units {
    public sealed class JournalEntryTotalExpressionUnit {
        /// <summary>
        /// The runtime runs this once before the class is first used. Each listed type's static
        /// constructor runs here only if it has not already run, in the order written.
        /// </summary>
        static JournalEntryTotalExpressionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTotalExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit.Units.JournalEntryTestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlUnit.Units.XmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            // Initialize follows the whole list, so all the units above are ready when it runs;
            // its body is empty.
            Initialize();
        }
        public static void Initialize() {
        }
        private sealed class TypeReferences {
            private TJournalEntryTotalExpression TJournalEntryTotalExpression;
        }
    }
}
