/*
 * Registers the reader for the storage entry named "DGD_Model_V1" with TStorageEntryFactory when
 * the unit loads, and unregisters it on finalization. The static constructor runs the static
 * constructors of the long list of units this one depends on. It then passes Finalization to the
 * System unit as a _FinalizeHandler and calls Initialization, which hands over
 * TDocumentGeneratorModelReadEntry.di.lo as the reader. The unit also exposes two byte constants,
 * dgReloadDocument and dgSaveDocument.
 */
namespace DocumentGeneratorModelUnit.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using StorageTypes;
	using StorageEntryFactoryUnit;
	
	public sealed class DocumentGeneratorModelUnit {
		/// <summary>
		/// Byte codes 0 and 1, declared together; they must stay distinct for any comparison
		/// against them to tell the two apart.
		/// </summary>
		public const byte dgReloadDocument = 0;
		public const byte dgSaveDocument = 1;
		/// <summary>
		/// Runs the listed units' static constructors in order before Initialization.
		/// DocumentGeneratorModelManagerUnit, for one, runs this unit's constructor from its own.
		/// When this unit started first, that call back into it returns immediately because its
		/// initialization is already in progress, so that unit finishes before "DGD_Model_V1" is
		/// registered.
		/// </summary>
		static DocumentGeneratorModelUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit.Units.BookmarkManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryUnit.Units.DgdHistoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JavaInterfaceTypesUnit.Units.JavaInterfaceTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReportCompilerUnit.Units.ReportCompilerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorAttributes.Units.WordProcessorAttributes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SaveDocumentTemplateFormUnit.Units.SaveDocumentTemplateFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateFileBaseUnit.Units.TemplateFileBaseUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			// If this unit is the one touched first, DocumentGeneratorModelManagerUnit completes
			// here, including its three factory registrations, while this unit's own
			// Initialization is still pending.
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DGDStyleModelManagerUnit.Units.DGDStyleModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateFileUnit.Units.TemplateFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit.Units.DataProviderUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SelectTemplateFileNameUnit.Units.SelectTemplateFileNameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorStrings.Units.WordProcessorStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DgdMergeFileDataUnit.Units.DgdMergeFileDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerSettingsUnit.Units.DocumentGeneratorModelManagerSettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit.Units.WordProcessorModelManagerSettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MergeFileDataUnit.Units.MergeFileDataUnit).TypeHandle);
			// Finalization is handed to the System unit before Initialization registers the entry;
			// both methods use the same literal entry name.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			Initialization();
		}
		
		/// <summary>
		/// Removes the "DGD_Model_V1" entry. The name must match the one in Initialization exactly,
		/// so renaming it means changing both places.
		/// </summary>
		public static void Finalization() {
			TStorageEntryFactory.UnregisterEntry("DGD_Model_V1");
		}
		
		#region Private Types
		/// <summary>
		/// One private field for the unit's declared type, named after it.
		/// </summary>
		private class UnitTypes {
			private TDocumentGeneratorModel TDocumentGeneratorModel;
		}
		#endregion
		/// <summary>
		/// Called once, from the static constructor, after all the dependencies above. The
		/// "DGD_Model_V1" name ties this registration to the UnregisterEntry call in Finalization.
		/// </summary>
		public static void Initialization() {
			TStorageEntryFactory.RegisterEntry("DGD_Model_V1", TDocumentGeneratorModelReadEntry.di.lo);
		}
	}
}
