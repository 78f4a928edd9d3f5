/*
 * Holds a static TStorageEntryFactory slot that starts as null, and makes the units it depends on
 * run their class constructors before the empty Initialization. The class constructor passes
 * Finalization, wrapped in a _FinalizeHandler, to Borland.Delphi.Units.System; Finalization frees
 * whatever factory the slot holds and leaves the slot null.
 */
namespace StorageEntryFactoryUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Vcl;

    public sealed class StorageEntryFactoryUnit
    {
        /// <summary>
        /// Shared by the whole process and null until something assigns it; Finalization frees the
        /// object it refers to at that time.
        /// </summary>
        internal static TStorageEntryFactory StorageEntryFactory;

        static StorageEntryFactoryUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit).TypeHandle);
            StorageEntryFactory = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(StorageEntryFactoryUnit.Finalization));
            Initialization();
        }

        public static void Finalization()
        {
            // FreeAndNil needs a ref object, so the field is copied to an object local, freed and
            // nilled, and cast back, which leaves the field null.
            object _Temp0 = StorageEntryFactory;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _Temp0);
            StorageEntryFactory = _Temp0 as TStorageEntryFactory;
        }

        public static void Initialization()
        {
        }

        private class UnitTypes
        {
            private TFactoryInfo TFactoryInfo;
            private TStorageEntryFactory TStorageEntryFactory;
        }
    }
}
