/*
 * Registers TLedgerEntry with the VCL class registry when the type loads and hooks Finalization to
 * unregister it at shutdown, just as the journal entry unit does for its class.
 */
using SieModelConstantsNotLocalizableUnit.Units;
using SieModelMiscellaneousRoutinesUnit.Units;
using SieModelPart2Unit.Units;
using SortedObjectListUnit.Units;
using SieModelSortedListUnit.Units;
using SieModelJournalEntryUnit.Units;

namespace SieModelLedgerEntryUnit.Units
{
    public sealed partial class SieModelLedgerEntryUnit
    {
        /// <summary>
        /// The static constructor runs once, before the first use of this class, so the
        /// registration happens exactly one time.
        /// </summary>
        static SieModelLedgerEntryUnit()
        {
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            Borland.Vcl.Units.Classes.UnRegisterClass(TLedgerEntry.MetaTLedgerEntry.Instance);
        }

        public static void Initialization()
        {
            Borland.Vcl.Units.Classes.RegisterClass(TLedgerEntry.MetaTLedgerEntry.Instance);
        }
    }
}
