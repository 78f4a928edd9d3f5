/*
 * Registers TJournalEntry with the VCL class registry when the type loads, so the class can be
 * found by name, and hooks Finalization so the class is unregistered at shutdown.
 */
using SieModelConstantsNotLocalizableUnit.Units;
using SieModelMiscellaneousRoutinesUnit.Units;
using SieModelLedgerEntryUnit.Units;
using SortedObjectListUnit.Units;
using SieModelSortedListUnit.Units;
using SieModelPart2Unit.Units;

namespace SieModelJournalEntryUnit.Units
{
    public sealed class SieModelJournalEntryUnit
    {
        static SieModelJournalEntryUnit()
        {
            // The finalizer is hooked before Initialization runs, so the class is paired with its
            // unregister step from the moment it is registered.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            Borland.Vcl.Units.Classes.UnRegisterClass(TJournalEntry.MetaTJournalEntry.Instance);
        }

        public static void Initialization()
        {
            Borland.Vcl.Units.Classes.RegisterClass(TJournalEntry.MetaTJournalEntry.Instance);
        }
    }
}
