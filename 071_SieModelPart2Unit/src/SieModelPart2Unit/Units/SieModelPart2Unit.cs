/*
 * Provides error codes for operations on objects and object types, and registers fourteen model
 * classes with the VCL class registry when the type loads. These include balances, journal,
 * financial year, account, SIE objects and types, and their association classes. The static
 * constructor hooks Finalization first and then runs Initialization, so every class registered
 * here is also unregistered at shutdown. Both methods list the same classes in the same order, so
 * any class added to one list must also be added to the other.
 */
using SieModelConstantsNotLocalizableUnit.Units;
using SieModelMiscellaneousRoutinesUnit.Units;
using SieModelJournalEntryUnit.Units;
using SortedObjectListUnit.Units;
using SieModelSortedListUnit.Units;
using SieModelUnit.Units;
using SieModelLedgerEntryUnit.Units;

namespace SieModelPart2Unit.Units
{
    public sealed class SieModelPart2Unit
    {
        /// <summary>
        /// ErrSucceeded is 0, and each failure has its own nonzero code, so a caller can test for
        /// success with a single comparison against zero.
        /// </summary>
        public const byte ErrSucceeded = 0;
        public const byte ErrNeitherObjectNorObjectTypeExists = 1;
        public const byte ErrObjectDoesNotExist = 2;
        public const byte ErrObjectTypeDoesNotExist = 3;

        static SieModelPart2Unit()
        {
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            // Unregisters the same fourteen classes that Initialization registers, in the same
            // order.
            Borland.Delphi.TClass[] ClassesToUnRegister = new Borland.Delphi.TClass[] {TObjectOpeningBalance.MetaTObjectOpeningBalance.Instance, TObjectClosingBalance.MetaTObjectClosingBalance.Instance, TBalance.MetaTBalance.Instance, TOpeningBalance.MetaTOpeningBalance.Instance, TClosingBalance.MetaTClosingBalance.Instance, TJournal.MetaTJournal.Instance, TFinancialYear.MetaTFinancialYear.Instance, TAccount.MetaTAccount.Instance, TSieObjectType.MetaTSieObjectType.Instance, TSieObject.MetaTSieObject.Instance, TLedgerEntryObjectAssociation.MetaTLedgerEntryObjectAssociation.Instance, TBalanceObjectAssociation.MetaTBalanceObjectAssociation.Instance, TObjectOpeningBalanceObjectAssociation.MetaTObjectOpeningBalanceObjectAssociation.Instance, TObjectClosingBalanceObjectAssociation.MetaTObjectClosingBalanceObjectAssociation.Instance};
            Borland.Vcl.Units.Classes.UnRegisterClasses(ClassesToUnRegister);
        }

        public static void Initialization()
        {
            Borland.Delphi.TClass[] ClassesToRegister = new Borland.Delphi.TClass[] {TObjectOpeningBalance.MetaTObjectOpeningBalance.Instance, TObjectClosingBalance.MetaTObjectClosingBalance.Instance, TBalance.MetaTBalance.Instance, TOpeningBalance.MetaTOpeningBalance.Instance, TClosingBalance.MetaTClosingBalance.Instance, TJournal.MetaTJournal.Instance, TFinancialYear.MetaTFinancialYear.Instance, TAccount.MetaTAccount.Instance, TSieObjectType.MetaTSieObjectType.Instance, TSieObject.MetaTSieObject.Instance, TLedgerEntryObjectAssociation.MetaTLedgerEntryObjectAssociation.Instance, TBalanceObjectAssociation.MetaTBalanceObjectAssociation.Instance, TObjectOpeningBalanceObjectAssociation.MetaTObjectOpeningBalanceObjectAssociation.Instance, TObjectClosingBalanceObjectAssociation.MetaTObjectClosingBalanceObjectAssociation.Instance};
            Borland.Vcl.Units.Classes.RegisterClasses(ClassesToRegister);
        }
    }
}
