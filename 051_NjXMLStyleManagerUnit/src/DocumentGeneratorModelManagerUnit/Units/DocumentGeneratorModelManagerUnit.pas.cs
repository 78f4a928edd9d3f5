/*
 * Makes the document generator model manager available through three factories when the unit
 * loads, and withdraws it when the unit finalizes. The static constructor first runs the static
 * constructors of every unit it depends on, then passes Finalization to the System unit as a
 * _FinalizeHandler, and last calls Initialization. Initialization registers three things: a
 * TDocumentGeneratorModelManager.TCreator with TMEPModelManagerFactory under
 * TDocumentGeneratorModelManager.dg.lm, a read entry named "DocumentGeneratorModelManager" with
 * TStorageEntryFactory, and a TDocumentGeneratorWordProcessorAttribute.TCreator under a GUID
 * string with TWordProcessorAttributeFactory. Finalization removes the same three keys.
 */
namespace DocumentGeneratorModelManagerUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using StorageEntryFactoryUnit;
	using StorageTypes;
	using NorteTo;
	using WordProcessorAttributes;
	
	public sealed class DocumentGeneratorModelManagerUnit {
		/// <summary>
		/// DocumentGeneratorModelUnit, run below, runs this class's static constructor from its
		/// own. If this unit is touched first, that inner call returns at once because this
		/// constructor is already in progress on the thread. DocumentGeneratorModelUnit therefore
		/// finishes before this unit's Initialization has registered anything.
		/// </summary>
		static DocumentGeneratorModelManagerUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerSettingsUnit.Units.DocumentGeneratorModelManagerSettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorAttributes.Units.WordProcessorAttributes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DGDStyleModelManagerUnit.Units.DGDStyleModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorViewOptionsUnit.Units.DocumentGeneratorViewOptionsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorViewFactoryUnit.Units.DocumentGeneratorViewFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
			// Finalization is passed to the System unit before Initialization runs; the two
			// methods work as a pair, one adding entries and the other removing them.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			Initialization();
		}
		
		/// <summary>
		/// Undoes Initialization key for key. The "DocumentGeneratorModelManager" name, the GUID
		/// string and the dg.lm value must stay identical to the ones used in Initialization, so
		/// that the registrations removed are the same ones that were added.
		/// </summary>
		public static void Finalization() {
			TStorageEntryFactory.UnregisterEntry("DocumentGeneratorModelManager");
			TMEPModelManagerFactory.UnregisterModelManager(TDocumentGeneratorModelManager.dg.lm);
			TWordProcessorAttributeFactory.UnregisterCreator("{0A30AA8D-7B3A-49BF-977D-266BA1245199}");
		}
		
		#region Private Types
		/// <summary>
		/// One private field per type the unit declares, each field named after its type.
		/// </summary>
		private class UnitTypes {
			private TDocumentGeneratorWordProcessorAttribute TDocumentGeneratorWordProcessorAttribute;
			private TDocumentGeneratorModelManager TDocumentGeneratorModelManager;
		}
		#endregion
		/// <summary>
		/// Runs last in the static constructor, after every unit listed above has had its static
		/// constructor started, including StorageEntryFactoryUnit. The exception is a unit whose
		/// constructor is still in progress further up the same thread.
		/// </summary>
		public static void Initialization() {
			TMEPModelManagerFactory.RegisterModelManager(TDocumentGeneratorModelManager.dg.lm, new TDocumentGeneratorModelManager.TCreator());
			TStorageEntryFactory.RegisterEntry("DocumentGeneratorModelManager", TDocumentGeneratorModelManager.TReadEntry.ed.mi);
			TWordProcessorAttributeFactory.RegisterCreator("{0A30AA8D-7B3A-49BF-977D-266BA1245199}", new TDocumentGeneratorWordProcessorAttribute.TCreator());
		}
	}
}
