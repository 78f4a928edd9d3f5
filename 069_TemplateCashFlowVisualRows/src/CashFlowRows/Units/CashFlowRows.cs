/*
 * Holds the seven cash-flow row kind names and registers a storage read entry for the cash-flow
 * data row manager under the key "CashFlowDataRowManager". The static constructor first fills
 * CFKindArr and then forces the class constructors of every unit it depends on. It then hands
 * Finalization to the Borland.Delphi.Units.System unit and ends by calling Initialization, so
 * StorageEntryFactoryUnit and the other units are set up before the entry is registered.
 * Finalization removes the entry under the same key, so the two methods must stay in step.
 */
using System;
using RowUnit.Units;
using RowAttributeUnit.Units;
using DataModelTypes.Units;
using StorageTypes.Units;
using CustomRuntimeRows.Units;
using AccountIntervalUnit.Units;
using MainAccountListUnit.Units;
using AccountRowIntervalUnit.Units;
using AccountRowManagerXml.Units;
using RowAccountUnit.Units;
using AccountRowManagerTypes.Units;
using DelfAttributeObserverUnit.Units;
using DelfAddressUnit.Units;
using DelfTypesUnit.Units;
using Borland.Vcl.Units;
using SortedObjectListUnit.Units;
using Borland.Vcl;
using Borland.Delphi.Classes;
using Borland.Delphi;
using CYVEVIAMessagesUnit.Units;
using AccountRowManagerStrings.Units;
using AccountRowModelManagerUnit.Units;
using StorageEntryFactoryUnit.Units;
using CashFlowAddRowFormUnit.Units;
using TemplateCashFlowRows.Units;
using DelfAttributesUnit.Units;
using StorageXmlIndexUnit.Units;
using CashFlowRows.Units;
using CustomDataRows.Units;

namespace CashFlowRows.Units
{
		public sealed class CashFlowRows
			{
				/// <summary>
				/// Kind names by position: index 0 is "Root" and index 6 is "Additional". Any kind
				/// index used to look up a name here must lie in 0..6, or the array access throws
				/// IndexOutOfRangeException.
				/// </summary>
				public static readonly string[] CFKindArr;
				static CashFlowRows()
				{
				// Assigned before any other unit is started. A unit set up below that reads
				// CFKindArr back while this constructor is still running on the same thread
				// therefore sees the seven names rather than null.
				CFKindArr = new System.String[7] {"Root","Header","HeaderSum","ManualEntry","Change","Accounts","Additional"};
				// This type's own constructor is already running on this thread, so the runtime
				// returns from this call without running it a second time.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowRows).TypeHandle);
				// Each call below runs that unit's static constructor only if it has not run yet,
				// so their shared state exists before Initialization uses it. Units not yet
				// started are set up in the order listed.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit.Units.MainAccountListUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributeObserverUnit.Units.DelfAttributeObserverUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CashFlowAddRowFormUnit.Units.CashFlowAddRowFormUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateCashFlowRows.Units.TemplateCashFlowRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);

				// Passes Finalization as a _FinalizeHandler to the System unit before
				// Initialization registers anything, so the undo step has been handed over before
				// the registration it undoes is made.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				// Runs last, after every dependency above, because it calls into
				// StorageEntryFactoryUnit, which must already be initialized.
				Initialization();
				}
			/// <summary>
			/// Uses the same key string as Initialization; when renaming one key, change the other
			/// to match.
			/// </summary>
			public static void Finalization()
				{
				StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("CashFlowDataRowManager");
				}
			public static void Initialization()
				{
				// Wraps TCashFlowRowManager.TReadEntry.ij.wr in a TStorageReadEntry delegate and
				// files it with the storage entry factory under "CashFlowDataRowManager". That is
				// the name the factory ties to this reader.
				StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("CashFlowDataRowManager",new StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363(TCashFlowRowManager.TReadEntry.ij.wr));
				}
			}
}
