/*
 * Registers the consolidated visual row manager as a storage entry under
 * "ConsolidatedVisualAccountRowManager". The static constructor forces the row, storage and
 * consolidated units it depends on, hands Finalization to the System unit and then calls
 * Initialization. Finalization removes the entry under the same key.
 */
using Borland.Vcl;
using CustomVisualRows.Units;
using StorageTypes.Units;
using Borland.Vcl.Units;
using CustomRuntimeVisualRows.Units;
using StorageEntryFactoryUnit.Units;
using RowUnit.Units;
using Borland.Delphi;
using AccountRowModelManagerUnit.Units;
using AccountRowManagerTypes.Units;
using ConsolidatedRows.Units;
using CustomDataRows.Units;
using AccountRowManagerStrings.Units;
using ConsolidatedVisualRows.Units;

namespace ConsolidatedVisualRows.Units
{
		public sealed class ConsolidatedVisualRows
			{
			static ConsolidatedVisualRows()
				{
				// This constructor is already running, so the self-call does nothing. The calls
				// after it start ConsolidatedRows and the storage units before the entry is
				// registered.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ConsolidatedVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ConsolidatedRows.Units.ConsolidatedRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeVisualRows.Units.CustomRuntimeVisualRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);

				// Finalization is handed over before the registration it undoes is made.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				Initialization();
				}
			/// <summary>
			/// Uses the same key string as Initialization; rename both together.
			/// </summary>
			public static void Finalization()
				{
				StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("ConsolidatedVisualAccountRowManager");
				}
			public static void Initialization()
				{
				// The reader delegate wraps TConsolidatedVisualRowManager.TDataEntry.ir.wy. It is
				// filed under its own key, so it does not collide with the
				// "ConsolidatedAccountRowManager" entry added by ConsolidatedRows.
				StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("ConsolidatedVisualAccountRowManager",new StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363(TConsolidatedVisualRowManager.TDataEntry.ir.wy));
				}
			}
}
