/*
 * Plugs the key ratio model manager into two program-wide factories and removes it again at
 * shutdown. The static constructor forces each dependency's class constructor in order, adds
 * Finalization to the Delphi runtime's finalize handlers, and then calls Initialization.
 * Initialization registers the manager type with its creator in the model manager factory and maps
 * a storage entry key to the read-entry type. Finalization undoes both steps in the reverse order.
 * Both methods spell the storage key the same way, so a change to one must be made in the other.
 */
namespace KeyRatioModelManagerClassUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;

    public sealed class KeyRatioModelManagerClassUnit
    {
        /// <summary>
        /// Names the unit's six print tree and print report types as private field types; nothing
        /// here sets or reads them.
        /// </summary>
        private sealed class UnitTypes
        {
            private TGetKeyRatioPrintTree TGetKeyRatioPrintTree;
            private TGetComparativeValuesPrintTree TGetComparativeValuesPrintTree;
            private TGetComparativeValuesListPrintTree TGetComparativeValuesListPrintTree;
            private TPrintKeyRatioReport TPrintKeyRatioReport;
            private TPrintComparativeReport TPrintComparativeReport;
            private TPrintComparativeListReport TPrintComparativeListReport;
        }

        /// <summary>
        /// The dependencies run first, in the listed order. Some of them, such as
        /// KeyRatioConvertOldFormatUnit and KeyRatioComparativeValuesFrameUnit, list this unit
        /// back. A class constructor that is already running on this thread is not entered again,
        /// so when this class is touched first it completes its own registrations last.
        /// </summary>
        static KeyRatioModelManagerClassUnit()
        {
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(KeyRatioModelManagerClassUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ActnList).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::DataModelTypes.Units.DataModelTypes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::PelviZo.Units.PelviZo).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::StorageTypes.Units.StorageTypes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioXml.Units.KeyRatioXml).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioFrameClassesUnit.Units.KeyRatioFrameClassesUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValuesBasicFrameUnit.Units.KeyRatioComparativeValuesBasicFrameUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValuesFrameUnit.Units.KeyRatioComparativeValuesFrameUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvConversionUnit.Units.MvConversionUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioConvertOldFormatUnit.Units.KeyRatioConvertOldFormatUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeValueModelUnit.Units.KeyRatioComparativeValueModelUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::NorteTo.Units.NorteTo).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::SelectKeyRatioTermsFormUnit.Units.SelectKeyRatioTermsFormUnit).TypeHandle);

            // This line comes before Initialization, so the handler is in place by the time the
            // registrations exist. Finalization is only wrapped in a _FinalizeHandler delegate
            // here, not called.
            global::Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization));

            // Runs after the handler is added and after every dependency, so the NorteTo and
            // StorageEntryFactoryUnit unit classes have been initialized before anything is
            // registered with their factories.
            Initialization();
        }

        /// <summary>
        /// Reverses Initialization: the storage entry is removed first, then the model manager
        /// registration, so the read-entry key is gone before the manager type is.
        /// </summary>
        public static void Finalization()
        {
            // Removes the entry by the same key string that Initialization registers it with; the
            // read-entry type is not passed.
            global::StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry("key-ratio-manager-package");
            // Removes the manager by its type alone, the same type key used at registration; the
            // creator object given then is not passed here.
            global::NorteTo.TMEPModelManagerFactory.UnregisterModelManager(typeof(TKeyRatioModelManager));
        }

        public static void Initialization()
        {
            // Pairs the manager type with a new TKeyRatioModelManagerCreator instance. A creator
            // is made each time Initialization runs, which the static constructor does once.
            global::NorteTo.TMEPModelManagerFactory.RegisterModelManager(typeof(TKeyRatioModelManager), new TKeyRatioModelManagerCreator());
            // Registers the read-entry type itself, not an instance, under the storage key.
            global::StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("key-ratio-manager-package", typeof(TKeyRatioModelManagerReadEntry));
        }
    }
}
