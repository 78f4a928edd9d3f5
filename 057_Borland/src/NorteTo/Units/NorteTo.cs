/*
 * Owns one module-wide TMEPModelManagerFactory. The class constructor sets it to null, initializes
 * System, Contnrs, DataModelTypes, SysUtils and Classes, and hands Finalization to
 * System.__na72c6c8fc57917a5275fac75. __Module__Initialize then creates the factory, and
 * Finalization frees it and stores the cleared reference back.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
using DataModelTypes;
using DataModelTypes.Units;

namespace NorteTo.Units
{
    public sealed class NorteTo
    {
        internal static TMEPModelManagerFactory CYVEVIAModelManagerFactoryInstance;

        static NorteTo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(NorteTo).TypeHandle);
            // Reset before the dependency units run, so any code they trigger sees null rather
            // than a stale instance.
            CYVEVIAModelManagerFactoryInstance = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            __Module__Initialize();
        }

        private sealed class TypeDeclarations
        {
            private IMEPModelManagerCreator IMEPModelManagerCreator;

            private TMEPModelManagerFactory TMEPModelManagerFactory;
        }

        public static void Finalization()
        {
            // FreeAndNil takes its argument by reference as object. The field is therefore copied
            // to an object local, freed through that local, and then written back.
            object instance = CYVEVIAModelManagerFactoryInstance;
            SysUtils.FreeAndNil(ref instance);
            // FreeAndNil leaves the local nil, so the as-cast stores null back into the field.
            CYVEVIAModelManagerFactoryInstance = instance as TMEPModelManagerFactory;
        }

        public static void __Module__Initialize()
        {
            // Created after Finalization has been handed over.
            CYVEVIAModelManagerFactoryInstance = new TMEPModelManagerFactory();
        }
    }
}
