using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
using DataModelTypes.Units;
using TalnoVan.Units;
using PelviZo.Units;

namespace CYVEVIAStorageUnitManagerComponentUnit.Units
{
    public sealed class CYVEVIAStorageUnitManagerComponentUnit
    {
        static CYVEVIAStorageUnitManagerComponentUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAStorageUnitManagerComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TalnoVan.Units.TalnoVan).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageOptionsComponentUnit.Units.FileStorageOptionsComponentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
            // Runs only after all listed units have initialized, because each RunClassConstructor
            // call completes before the next.
            __Module__Initialize();
        }

        public static void __Module__Initialize()
        {
        }
    }
}
