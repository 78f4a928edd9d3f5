/*
 * Registers a read-entry factory for TDelfModelManagerStorageReadEntry under the storage key
 * "DC_Data" when the unit initializes, and removes that registration at program finalization. The
 * static constructor first initializes every unit it depends on, including StorageEntryFactoryUnit
 * and StorageTypes, so the factory exists when RegisterEntry runs. It then queues Finalization and
 * finally calls initialization_section.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DelfModelManagerStorageReadEntryUnit.Units
{
	/// <summary>
	/// Unit DelfModelManagerStorageReadEntryUnit
	/// </summary>
	public sealed class DelfModelManagerStorageReadEntryUnit
	{
				
		public static void Finalization()
		{
			// This key must exactly match the one used in initialization_section, or the
			// unregister misses the entry registered there.
			StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("DC_Data");
		}

		/// <summary>
		/// Unit initialization
		/// </summary>
		public static void initialization_section()
		{
			// The factory stores a delegate to the metaclass's CreateReadEntry, not an entry
			// object, so it holds a way to create read entries on demand.
			StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("DC_Data", new StorageTypes.TStorageReadEntry.TCreateReadEntry(TDelfModelManagerStorageReadEntry.MetaClass.CreateReadEntry));
		}
		
		private static class TDataStatics
		{
			 private static TDelfModelManagerStorageReadEntry TDelfModelManagerStorageReadEntry;

		}

		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static DelfModelManagerStorageReadEntryUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerStorageReadEntryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit.Units.DelfModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfStorage.Units.DelfStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(QuaroDor.Units.QuaroDor).TypeHandle);
			// Finalization is queued before initialization_section registers the entry, so the
			// unregister is already scheduled even if registering throws.
			Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
			initialization_section();
		}
	}
}
