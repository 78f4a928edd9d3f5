/*
 * Runs the storage-unit module's setup. The class constructor zeroes StorageUnitIdCounter and
 * forces fifteen dependency units to initialize. It then passes Finalization to
 * System.__na72c6c8fc57917a5275fac75 and calls __Module__Initialize, which registers the
 * "CYVEVIAStorageUnit" entry with TStorageEntryFactory. Finalization removes the entry under the
 * same name.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelStrings.Units;
using DataModelTypes.Units;
using CYVEVIAEventUnit.Units;
using StorageEntryFactoryUnit;
using StorageEntryFactoryUnit.Units;
using StorageManagerUnit.Units;
using StorageTypes.Units;
using StorageXmlIndexUnit.Units;

namespace PelviZo.Units
{
    public sealed class PelviZo
    {
        private sealed class TypeDeclarations
        {
            private TMEPStorageUnit TMEPStorageUnit;
        }

        /// <summary>
        /// Module-wide counter, set to zero at startup. No code shown here changes it.
        /// </summary>
        internal static int StorageUnitIdCounter;

        static PelviZo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo).TypeHandle);
            StorageUnitIdCounter = 0;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            // NorteTo is initialized here, so its model manager factory exists before any storage
            // unit code in this module runs.
            RuntimeHelpers.RunClassConstructor(typeof(NorteTo.Units.NorteTo).TypeHandle);
            // TalnoVan's constructor in turn asks for PelviZo. Whichever of the two starts first,
            // the runtime sees the other's nested request for an initializer already running on
            // this thread and returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(TalnoVan.Units.TalnoVan).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelStrings.Units.DataModelStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            __Module__Initialize();
        }

        /// <summary>
        /// The key must match the one used in __Module__Initialize exactly. Otherwise the
        /// registered entry would stay in the factory.
        /// </summary>
        public static void Finalization()
        {
            TStorageEntryFactory.UnregisterEntry("CYVEVIAStorageUnit");
        }

        public static void __Module__Initialize()
        {
            // The storage entry factory maps the "CYVEVIAStorageUnit" entry name to
            // TMEPStorageUnitReadEntry.
            TStorageEntryFactory.RegisterEntry("CYVEVIAStorageUnit", TMEPStorageUnitReadEntry.MetaClass.Instance);
        }
    }
}
