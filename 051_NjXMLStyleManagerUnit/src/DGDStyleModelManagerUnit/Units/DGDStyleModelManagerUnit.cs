/*
 * Registers TDGDStyleModelManager in two places when this class is first initialized. It goes to
 * TMEPModelManagerFactory as its metaclass paired with a new TCreator, and to TStorageEntryFactory
 * under the name "DGDStyleModelManager" with the TReader metaclass. The static constructor first
 * forces the type initializers of a long list of units, including StorageEntryFactoryUnit and
 * NjXMLStyleManagerUnit. It then passes Finalization to AddExitProc and calls Init. Finalization
 * removes both registrations: the model manager by its metaclass and the storage entry by the same
 * name string.
 */
namespace DGDStyleModelManagerUnit.Units
{
	using NorteTo;
	using StorageEntryFactoryUnit;

	/// <summary>
	/// This class is translated from an interface section.
	/// </summary>
	public sealed class DGDStyleModelManagerUnit
	{
		static DGDStyleModelManagerUnit()
		{
			// The initializer for this type is already in progress on this thread, so this call
			// returns at once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DGDStyleModelManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateFileUnit.Units.TemplateFileUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateFileBaseUnit.Units.TemplateFileBaseUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectTemplateFileNameUnit.Units.SelectTemplateFileNameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectDGDStyleFormUnit.Units.SelectDGDStyleFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XMLStyleListFormUnit.Units.XMLStyleListFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
			// Queuing Finalization before Init means both unregistrations are scheduled before
			// anything is registered.
			Borland.Delphi.Units.System.AddExitProc(Finalization);
			Init();
		}

		public static void Finalization()
		{
			// The model manager is removed by metaclass alone; the TCreator object created in Init
			// is not passed here.
			TMEPModelManagerFactory.UnregisterModelManager(TDGDStyleModelManager.MetaClass.Instance);
			// This string must equal the one given to RegisterEntry in Init for the removal to
			// target the same entry.
			TStorageEntryFactory.UnregisterEntry("DGDStyleModelManager");
		}

		// --- Startup/shutdown routines ---

		public static void Init()
		{
			// A fresh TCreator is built on each Init call and handed to the factory together with
			// the manager's metaclass.
			TMEPModelManagerFactory.RegisterModelManager(TDGDStyleModelManager.MetaClass.Instance, new TDGDStyleModelManager.TCreator());
			// The storage side receives the TReader metaclass rather than the manager's own; the
			// name string is the key shared with Finalization.
			TStorageEntryFactory.RegisterEntry("DGDStyleModelManager", TDGDStyleModelManager.TReader.MetaClass.Instance);
		}

		private static class InterfaceSectionFields
		{
			/// <summary>
			/// Static field typed as the model manager class; it holds null until assigned.
			/// </summary>
			public static TDGDStyleModelManager TDGDStyleModelManager;
		}
	}
}
