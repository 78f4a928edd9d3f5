/*
 * Sets up the SIE-to-AccountsManager unit. A static class has a constructor that makes the
 * runtime, VCL, SIE model and reader, AccountsManager, sorted-list and wait-form units initialize
 * in a fixed order before an empty initializer runs. The file also declares the TCountry enum, the
 * ImportState struct that groups the values of one import, and a class factory that creates
 * TSieToAccountsManager instances.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.VCLDesignEditors;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit.Units;
using SieModelUnit.Units;
using SieExtendedTypeInfoUnit.Units;
using SieToAccountsManagerUnit.Units;
using Borland.Vcl.Units;
using STAMWaitFormUnit.Units;
using AccountsManagerUnit.Units;
using AccountsDbUnit.Units;
using AMConstantsUnit.Units;
using AMFinancialYearUnit.Units;
using AMJournalUnit.Units;
using AMJournalEntryUnit.Units;
using AMAccountingObjectUnit.Units;
using AMAccountingObjectTypeUnit.Units;
using AMUtilitiesUnit.Units;
using AMUtilities_sveUnit.Units;
using SieModelUnit.Units;
using SieModelPart2Unit.Units;
using SieModelJournalEntryUnit.Units;
using SieModelJournalEntryUnit.Units;
using SieModelLedgerEntryUnit.Units;
using SieModelLedgerEntryUnit.Units;
using SieReaderUnit.Units;
using SieReaderConstantsNotLocalizableUnit.Units;
using SortedObjectListUnit.Units;

namespace SieToAccountsManagerUnit.Units
{
	public sealed class SieToAccountsManagerUnit
	{
		#region Life and death

		static SieToAccountsManagerUnit() 
		{
			// As in the wait-form unit, the first call targets this type itself and returns at
			// once. The others run once each in listed order, so STAMWaitFormUnit, and through its
			// own constructor its VCL units, are ready before the AccountsManager units.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieToAccountsManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelUnit.Units.SieModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieExtendedTypeInfoUnit.Units.SieExtendedTypeInfoUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(STAMWaitFormUnit.Units.STAMWaitFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUnit.Units.AccountsManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMFinancialYearUnit.Units.AMFinancialYearUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMJournalUnit.Units.AMJournalUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMJournalEntryUnit.Units.AMJournalEntryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMAccountingObjectUnit.Units.AMAccountingObjectUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMAccountingObjectTypeUnit.Units.AMAccountingObjectTypeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUtilitiesUnit.Units.AMUtilitiesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUtilities_sveUnit.Units.AMUtilities_sveUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelJournalEntryUnit.Units.SieModelJournalEntryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelLedgerEntryUnit.Units.SieModelLedgerEntryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderUnit.Units.SieReaderUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			// Empty and public, so calling it again from elsewhere has no effect.
			InitializeManagerUnit();
		}
		public static void InitializeManagerUnit()
		{
		}
		#endregion
	}
}

namespace SieToAccountsManagerUnit
{
	[TUnitNameAttribute("SieToAccountsManagerUnit")]
	public enum TCountry : byte
	{
		/// <summary>
		/// Byte-backed, so cNorway is 0 and cSweden is 1.
		/// </summary>
		cNorway,
		cSweden,
		/// <summary>
		/// tcSweden shares the value 1 with cSweden, so the two compare equal and Enum.ToString for
		/// 1 may give either name.
		/// </summary>
		tcSweden = cSweden, // the name 001 (TSieFileReader) gives it
	}

	/// <summary>
	/// LayoutKind.Auto lets the runtime order the fields as it likes, so this struct cannot be
	/// marshalled to unmanaged code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ImportState
	{
		/// <summary>
		/// Assigning an ImportState copies its fields by value. The arrays, list, form and
		/// interface are references, so every copy shares those objects.
		/// </summary>
		public SieModelUnit.TSieModel ASieModel;

		/// <summary>
		/// Five pairs of a TCompareEvent and a TDuplicates setting follow, for journal entries,
		/// ledger entries, accounts, opening balances and closing balances, then a sixth Rubbish
		/// pair.
		/// </summary>
		public SortedObjectListUnit.TCompareEvent OldListSortCompareJournalEntryFunction;
		public TDuplicates OldJournalEntryDuplicatesChoice;
		public SortedObjectListUnit.TCompareEvent OldListSortCompareLedgerEntryFunction;
		public TDuplicates OldLedgerEntryDuplicatesChoice;
		public SortedObjectListUnit.TCompareEvent OldListSortCompareAccountFunction;
		public TDuplicates OldAccountDuplicatesChoice;
		public SortedObjectListUnit.TCompareEvent OldListSortCompareOpeningBalanceFunction;
		public TDuplicates OldOpeningBalanceDuplicatesChoice;
		public SortedObjectListUnit.TCompareEvent OldListSortCompareClosingBalanceFunction;
		public TDuplicates OldClosingBalanceDuplicatesChoice;
		public SortedObjectListUnit.TCompareEvent RubbishListSortCompareFunction;
		public TDuplicates RubbishDuplicatesChoice;
		/// <summary>
		/// A default ImportState holds false for both bools, 0 for SMLastFinancialYearIndex,
		/// cNorway for ACountry and null for its reference-typed fields.
		/// </summary>
		public bool ATransferOnlyLastYear;
		public int SMLastFinancialYearIndex;
		public TCountry ACountry;
		public AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager;
		public bool AUdateNonYearDependentInfo;
		public SieExtendedTypeInfoUnit.TSieExtendedTypeInfo AExtendedTypeInfo;
		public THashedStringList AccountIdToUniqueIdList;
		/// <summary>
		/// These int arrays keep the length they are created with, so any index into them must stay
		/// below Length or an IndexOutOfRangeException is thrown.
		/// </summary>
		public int[] SMAccountingObjectUniqueIdToAccountingObjectUniqueIdArray;
		/// <summary>
		/// Typed as the TSTAMWaitForm from the wait-form unit, whose class factory creates its
		/// instances.
		/// </summary>
		public STAMWaitFormUnit.TSTAMWaitForm STAMWaitForm;
		public int[] SMLedgerEntryUniqueIdToLedgerEntryUniqueIdArray;
	}

	[TUnitNameAttribute("SieToAccountsManagerUnit")]
	public partial class TSieToAccountsManager
	{
		#region Nested Types
		[System.CLSCompliant(false)]
	[ComVisible(false)]
		public partial class SieToAccountsManagerClass : __na21253d601aa31a4612b438b
		{
			public SieToAccountsManagerClass() : base()
			{
				// Only the instance type is set here, and no FClassParent is assigned, unlike in
				// the wait-form factory.
				FInstanceTypeHandle = typeof(TSieToAccountsManager).TypeHandle;
			}
			static SieToAccountsManagerClass()
			{
				// The static constructor builds the single StaticInstance before it makes
				// TSieToAccountsManager initialize, so StaticInstance exists from the first access
				// to this class.
				StaticInstance = new TSieToAccountsManager.SieToAccountsManagerClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSieToAccountsManager).TypeHandle);
			}
			public virtual object CreateInstance()
			{
				// Returns a new TSieToAccountsManager, with no owner, on every call, and nothing
				// is cached.
				return new TSieToAccountsManager();
			}
		}
		#endregion

	}
}
