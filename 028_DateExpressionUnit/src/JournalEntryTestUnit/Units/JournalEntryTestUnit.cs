/*
 * Brings up, in a fixed order, the Borland.Delphi System and VCL Classes units,
 * SortedObjectListUnit, the accounts-manager, statement, database and query units and Variants,
 * then runs Initialize. The nested TypeReferences class names eight account, journal,
 * journal-entry and ledger-entry types together with their list types.
 */
namespace JournalEntryTestUnit.Units {
    public sealed class JournalEntryTestUnit {
        /// <summary>
        /// Runs once per application domain, before the class is first used. Each listed type whose
        /// static constructor has not yet run has it run here, in the order written.
        /// </summary>
        static JournalEntryTestUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryTestUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            Initialize();
        }
        public static void Initialize() {
        }
        /// <summary>
        /// Pairs each of the four item types with its list type, one private field apiece, each
        /// field named after its type.
        /// </summary>
        private sealed class TypeReferences {
            private TTaAccount TTaAccount;
            private TTaAccountList TTaAccountList;
            private TTaJournal TTaJournal;
            private TTaJournalList TTaJournalList;
            private TTaJournalEntry TTaJournalEntry;
            private TTaJournalEntryList TTaJournalEntryList;
            private TTaLedgerEntry TTaLedgerEntry;
            private TTaLedgerEntryList TTaLedgerEntryList;
        }
    }
}
