/*
 * Holds five consolidated row kind names in TKindStr and registers a storage read entry for the
 * consolidated row manager under "ConsolidatedAccountRowManager". The static constructor first
 * fills the array and then forces its dependencies, among them CustomConsolidatedImportUnit and
 * StorageEntryFactoryUnit. It then hands Finalization to the System unit and calls Initialization.
 * Finalization removes the entry under the same key.
 */
using System;
using RowAttributeUnit.Units;
using DataModelTypes.Units;
using StorageTypes.Units;
using SortedObjectListUnit.Units;
using Borland.Vcl.Units;
using CustomRuntimeRows.Units;
using AccountRowManagerXml.Units;
using RowUnit.Units;
using Borland.Vcl;
using Borland.Delphi;
using CYVEVIAMessagesUnit.Units;
using AccountRowManagerTypes.Units;
using AccountRowManagerStrings.Units;
using AccountRowModelManagerUnit.Units;
using StorageEntryFactoryUnit.Units;
using ConsolidatedRows.Units;
using CustomDataRows.Units;

namespace ConsolidatedRows.Units
{
		public sealed class ConsolidatedRows
			{
				/// <summary>
				/// Index 0 is "None" and index 4 is "Root", so a kind index must lie in 0..4. The
				/// field is internal, so only code in the same assembly reads it.
				/// </summary>
				internal static readonly string[] TKindStr;
				static ConsolidatedRows()
				{
				// Set before any dependency starts, so a unit started below that reads it back
				// while this constructor is still running already finds the five names.
				TKindStr = new System.String[5] {"None","Header","Row","Sum","Root"};
				// Returns without effect, since this constructor is the one running.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ConsolidatedRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
				// Named in full because no using directive here covers this unit. It is still
				// forced before Initialization like the rest.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomConsolidatedImportUnit.Units.CustomConsolidatedImportUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);

				// Passes Finalization to the System unit as a _FinalizeHandler before
				// Initialization registers the entry.
				Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
				Initialization();
				}
			/// <summary>
			/// Keep this key identical to the one in Initialization when either is changed.
			/// </summary>
			public static void Finalization()
				{
				StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("ConsolidatedAccountRowManager");
				}
			public static void Initialization()
				{
				// Wraps TConsolidatedRowManager.TReadEntry.io.wv as a TStorageReadEntry delegate
				// and files it under "ConsolidatedAccountRowManager". StorageEntryFactoryUnit was
				// forced above, so the factory is ready for this call.
				StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("ConsolidatedAccountRowManager",new StorageTypes.TStorageReadEntry.__n7c7a6a82ae39d148cbf8c363(TConsolidatedRowManager.TReadEntry.io.wv));
				}
			}
}
