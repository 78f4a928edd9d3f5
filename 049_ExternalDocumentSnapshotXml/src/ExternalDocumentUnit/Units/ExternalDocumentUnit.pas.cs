/*
 * Sets up the external document module's shared state and factory registrations. The static
 * constructor starts the units this one depends on, hands Finalization to the System unit as a
 * _FinalizeHandler, and then calls Initialization. Initialization creates the shared
 * SpecialExtensionHandlerList, registers a creator for TExternalDocumentManager with the model
 * manager factory, and maps two storage keys to their read-entry metaclasses. Finalization undoes
 * those registrations and frees the list, so the two methods must stay in step.
 */
namespace ExternalDocumentUnit.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

    public sealed class ExternalDocumentUnit
    {
		/// <summary>
		/// Shared across the unit: it is null until Initialization runs and is freed by
		/// Finalization, so nothing may use it after Finalization.
		/// </summary>
		internal static TInterfaceList SpecialExtensionHandlerList;

static ExternalDocumentUnit()
{
	// Requesting this type's own class constructor while it is already running returns at once.
	// The calls that follow include the StorageEntryFactoryUnit and NorteTo units, which are
	// started before Initialization calls their factories.
	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (ExternalDocumentUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppEvnts).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentSnapshotXml.Units.ExternalDocumentSnapshotXml).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentInterfaceUnit.Units.ExternalDocumentInterfaceUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit.Units.EventObserverUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComObj).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExecuteExternalUnit.Units.ExecuteExternalUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
	// Finalization is handed over, wrapped in a _FinalizeHandler delegate, before Initialization
	// runs.
	Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
		Initialization();
}

        /// <summary>
        /// Unregisters the same two key strings and the same metaclass that Initialization
        /// registered: storage entries first, then the model manager, and the handler list is freed
        /// last. If a key is changed in only one of the two methods, a registration is left behind.
        /// </summary>
        public static void Finalization()
        {
            StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("EXTERNAL_DOCUMENT_manager");
            StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("EXTERNAL_DOCUMENT_Data");
            NorteTo.TMEPModelManagerFactory.UnregisterModelManager(TExternalDocumentManager.MetaClass.Instance);
            SpecialExtensionHandlerList.Free();
        }

        /// <summary>
        /// Creates the list first, then registers the manager creator keyed by the
        /// TExternalDocumentManager metaclass, then maps "EXTERNAL_DOCUMENT_manager" and
        /// "EXTERNAL_DOCUMENT_Data" to their read-entry metaclasses.
        /// </summary>
        public static void Initialization()
        {
            SpecialExtensionHandlerList = new TInterfaceList();
            // The factory receives a new TExternalDocumentManagerCreator instance here, while
            // Finalization later passes only the metaclass to UnregisterModelManager.
            NorteTo.TMEPModelManagerFactory.RegisterModelManager(TExternalDocumentManager.MetaClass.Instance, new TExternalDocumentManagerCreator());
            StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("EXTERNAL_DOCUMENT_manager", TExternalDocumentManagerStorageReadEntry.MetaClass.Instance);
            StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("EXTERNAL_DOCUMENT_Data", TExternalDocumentStorageReadEntry.MetaClass.Instance);
        }
    }
}
