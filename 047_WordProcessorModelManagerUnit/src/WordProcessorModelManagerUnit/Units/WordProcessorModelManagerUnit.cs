/*
 * Wires the word-processor model manager into two process-wide registries when this unit's type is
 * first initialized, and removes it again at program exit. The static constructor forces each unit
 * it depends on to initialize first. It then queues Finalization as an exit procedure and calls
 * __InitExceptVar, which registers a creator with the model-manager factory and a read entry under
 * the key "WordProcessorModelManager" with the storage-entry factory. Finalization undoes both
 * registrations in reverse order, so the key string and the metaclass instance must match between
 * the two methods.
 */
namespace WordProcessorModelManagerUnit.Units {
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed partial class WordProcessorModelManagerUnit {
	/// <summary>
	/// Each RunClassConstructor call makes sure the named unit's static state exists before this
	/// unit registers itself. The call for this type itself returns at once, because its
	/// initialization is already under way on this thread.
	/// </summary>
	static WordProcessorModelManagerUnit() {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit.Units.WordProcessorModelManagerSettingsUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsUnit.Units.WordProcessorViewOptionsUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Wplogo.Units.Wplogo).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorStrings.Units.WordProcessorStrings).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateManagerUnit.Units.TemplateManagerUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpViewFactoryUnit.Units.WpViewFactoryUnit).TypeHandle);
		// Queued before registering, so the matching unregistration runs when the program exits.
		Borland.Delphi.Units.System.AddExitProc(Finalization);
		__InitExceptVar();
	}

	public static void Finalization() {
		// Removes the storage entry first, the reverse of the registration order in
		// __InitExceptVar. The key must be the same string used there.
		StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("WordProcessorModelManager");
		NorteTo.TMEPModelManagerFactory.UnregisterModelManager(TWordProcessorModelManager.Meta.Instance);
	}

	public static void __InitExceptVar() {
		// Runs once, from the static constructor. The metaclass instance is the lookup key that
		// Finalization later passes to UnregisterModelManager.
		NorteTo.TMEPModelManagerFactory.RegisterModelManager(TWordProcessorModelManager.Meta.Instance, new TWordProcessorModelManagerCreator());
		// Binds the key "WordProcessorModelManager" to the read-entry metaclass in the
		// storage-entry factory.
		StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("WordProcessorModelManager", TWordProcessorModelManagerReadEntry.Meta.Instance);
	}
}
}
