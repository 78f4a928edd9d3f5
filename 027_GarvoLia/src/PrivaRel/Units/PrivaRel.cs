/*
 * Registers the apta query manager with the model manager factory and the storage entry factory
 * when the class is first used. It also arranges for both registrations to be removed at
 * finalization.
 */
namespace PrivaRel.Units {
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using NorteTo;
	using NorteTo.Units;
	using DataModelTypes.Units;
	using StorageTypes.Units;
	using TorvaVio.Units;
	using StorageXmlIndexUnit.Units;
	using AptaTestTypesUnit.Units;
	using PelviZo.Units;
	using StorageEntryFactoryUnit;
	using StorageEntryFactoryUnit.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;

	public sealed class PrivaRel {
		/// <summary>
		/// Runs once per application domain, before first use. It passes Finalization to a System
		/// routine as a _FinalizeHandler, then calls Initialization.
		/// </summary>
		static PrivaRel() {
			global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			Initialization();
		}

		/// <summary>
		/// Removes both registrations in the reverse of the order Initialization made them: first
		/// the storage entry, then the model manager.
		/// </summary>
		public static void Finalization() {
			TStorageEntryFactory.UnregisterEntry("apta-query-manager");
			TMEPModelManagerFactory.UnregisterModelManager(TAptaQueryManager.e.ak);
		}

		/// <summary>
		/// The key "apta-query-manager" passed to RegisterEntry has to match the string
		/// Finalization passes to UnregisterEntry, or that entry would stay registered.
		/// </summary>
		public static void Initialization() {
			TMEPModelManagerFactory.RegisterModelManager(TAptaQueryManager.e.ak, new TAptaQueryManagerCreator());
			TStorageEntryFactory.RegisterEntry("apta-query-manager", TAptaQueryManagerStorageReadEntry.f.al);
		}

		private class UnitTypes {
			private TAptaQueryManagerCreator TAptaQueryManagerCreator;
			private TAptaQueryManagerStorageReadEntry TAptaQueryManagerStorageReadEntry;
			private TAptaQueryManager TAptaQueryManager;
		}
	}
}
