/*
 * Declares five byte command codes for the word-processor model and registers a read entry for the
 * storage key "WP_Document3" when the unit initializes. The static constructor first forces its
 * dependency units to initialize, then queues Finalization as an exit procedure and calls
 * __InitExceptVar to register the entry. Finalization removes the entry with the same key at exit.
 * The dependency list includes WordProcessorModelManagerUnit, whose own static constructor calls
 * back into this unit's constructor, so the two units initialize each other.
 */
namespace WordProcessorModelUnit.Units {
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed class WordProcessorModelUnit {
	/// <summary>
	/// The five codes are the consecutive values 0 to 4 in a byte, so any new code needs a value
	/// not already used here.
	/// </summary>
	public const byte wpGetViewChanged = 0;
	public const byte wpSetViewChanged = 1;
	public const byte wpReloadDocument = 2;
	public const byte wpSaveDocument = 3;
	public const byte wpInsertTextLogo = 4;

	/// <summary>
	/// If this type initializes first, the call to WordProcessorModelManagerUnit below runs that
	/// unit's constructor. Its call back to this type returns without rerunning anything, because
	/// initialization is already in progress on this thread. So while the manager registers itself,
	/// "WP_Document3" is not yet registered.
	/// </summary>
	static WordProcessorModelUnit() {
		// Runs as the first step of this type's own initialization and so returns immediately. The
		// calls after it run each dependency's static constructor at most once, in listing order.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorAttributes.Units.WordProcessorAttributes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPWatermark.Units.WPWatermark).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceUnit.Units.XbrlInstanceUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlValueDefinitionUnit.Units.XbrlValueDefinitionUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SimpleObjects.Units.SimpleObjects).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorStrings.Units.WordProcessorStrings).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit.Units.WordProcessorModelManagerSettingsUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit.Units.DataProviderUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateFileUnit.Units.TemplateFileUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectTemplateFileNameUnit.Units.SelectTemplateFileNameUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateFileBaseUnit.Units.TemplateFileBaseUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateXml.Units.TemplateXml).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
		// Queued ahead of registration so that the entry is removed when the program exits.
		Borland.Delphi.Units.System.AddExitProc(Finalization);
		__InitExceptVar();
	}

	public static void Finalization() {
		// Uses the same key as __InitExceptVar, since unregistering a different string would leave
		// this entry registered.
		StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("WP_Document3");
	}

	public static void __InitExceptVar() {
		// Associates "WP_Document3" with the read-entry metaclass of TWordProcessorModelReadEntry
		// in the storage-entry factory. It runs once, from the static constructor.
		StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("WP_Document3", TWordProcessorModelReadEntry.Meta.Instance);
	}
}
}
