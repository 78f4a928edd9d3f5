/*
 * Owns one module-wide TMEPStorageUnitManager. The class constructor resets it to null,
 * initializes System, Classes, Contnrs, DataModelTypes, PelviZo, CYVEVIAEventUnit and SysUtils,
 * and passes Finalization to System.__na72c6c8fc57917a5275fac75. Finalization frees whatever
 * manager is stored and writes the cleared reference back.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
using DataModelTypes.Units;
using CYVEVIAEventUnit.Units;
using PelviZo.Units;

namespace TalnoVan.Units
{
    public sealed class TalnoVan
    {
        internal static TMEPStorageUnitManager CYVEVIAStorageUnitManagerInstance;

        /// <summary>
        /// Registers a finalizer but creates no instance here, so CYVEVIAStorageUnitManagerInstance
        /// stays null until something else assigns it.
        /// </summary>
        static TalnoVan()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TalnoVan).TypeHandle);
            CYVEVIAStorageUnitManagerInstance = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            // PelviZo's constructor asks for TalnoVan again. That nested request returns at once,
            // so PelviZo finishes with only the field reset above done here.
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
            __Module__Initialize();
        }

        private sealed class TypeDeclarations
        {
            private IStorageUnitInitializator IStorageUnitInitializator;

            private TMEPStorageUnitManager TMEPStorageUnitManager;
        }

        public static void Finalization()
        {
            // The same copy, FreeAndNil and write-back pattern as in NorteTo.Finalization. A null
            // field is passed to FreeAndNil as null and stays null.
            object instance = CYVEVIAStorageUnitManagerInstance;
            SysUtils.FreeAndNil(ref instance);
            CYVEVIAStorageUnitManagerInstance = instance as TMEPStorageUnitManager;
        }

        /// <summary>
        /// Empty. Unlike NorteTo, no manager instance is created at module start.
        /// </summary>
        public static void __Module__Initialize()
        {
        }
    }
}
