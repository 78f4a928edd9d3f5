/*
 * Error codes for model operations, plus registration of TSieModel with the VCL class registry
 * when the type loads and unregistration through the hooked Finalization.
 */
using SortedObjectListUnit.Units;
using SieModelConstantsNotLocalizableUnit.Units;
using SieModelPart2Unit.Units;
using SieModelJournalEntryUnit.Units;
using SieModelLedgerEntryUnit.Units;
using SieModelMiscellaneousRoutinesUnit.Units;
using SieModelSortedListUnit.Units;

namespace SieModelUnit.Units
{
    public sealed class SieModelUnit
    {
        /// <summary>
        /// ErrSucceeded is 0 for every operation, but the failure codes restart at 1 in each group.
        /// A code such as 1 or 2 therefore means different things for naming, SRU codes, financial
        /// years, objects and object types, so it must be read together with the operation that
        /// returned it.
        /// </summary>
        public const byte ErrSucceeded = 0;
        public const byte ErrAccountHasAlreadyAutomaticallyBeenGivenAName = 1;
        public const byte ErrAccountHasAlreadyBeenGivenAName = 2;

        public const byte ErrAccountAlreadyHasThreeSRUCodes = 1;
        public const byte ErrAccountAlreadyHasThisSRUCode = 2;

        public const byte ErrIndenticalFinancialYearAlreadyExists = 1;
        /// <summary>
        /// These two codes share their values with the financial-year code above, so 1 means
        /// something different for each kind of operation.
        /// </summary>
        public const byte ErrNoFinancialYearIncludesTheJournalEntryDate = 1;
        public const byte ErrJournalEntryBelongsToANonLastFinancialYear = 2;

        public const byte ErrIdenticalObjectAlreadyExists = 1;
        public const byte ErrObjectWithThisTypeAndIdAlreadyExists = 2;
        public const byte ErrObjectWithThisTypeAndNameAlreadyExists = 3;

        /// <summary>
        /// Object types have four separate failure codes, which tell a clash on id, on name or on
        /// both apart from an identical type.
        /// </summary>
        public const byte ErrIdenticalObjectTypeAlreadyExists = 1;
        public const byte ErrObjectTypeWithThisIdAndNameAlreadyExists = 2;
        public const byte ErrObjectTypeWithThisIdAlreadyExists = 3;
        public const byte ErrObjectTypeWithThisNameAlreadyExists = 4;

        static SieModelUnit()
        {
            // Hooks the finalizer before registering the class, the same order the other model
            // units use.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            Borland.Vcl.Units.Classes.UnRegisterClass(TSieModel.MetaTSieModel.Instance);
        }

        public static void Initialization()
        {
            Borland.Vcl.Units.Classes.RegisterClass(TSieModel.MetaTSieModel.Instance);
        }
    }
}
