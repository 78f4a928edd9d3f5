/*
 * Holds string constants for the storage code, and its class constructor makes the runtime,
 * container, XML, crypt, entry-factory and standard-control units initialize before calling its
 * empty Initialization. The order of the RunClassConstructor calls sets which units initialize
 * first; a class constructor that has already run is not run again.
 */
namespace StorageTypes.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Vcl;

    public sealed class StorageTypes
    {
        /// <summary>
        /// Plain name strings; nothing in this class reads them.
        /// </summary>
        public const string cSeVerValue = "SeVer";
        public const string cFileVersionValue = "FileVersion";
        public const string Win32Environment = "win32";
        public const string NetEnvironment = "net";

        static StorageTypes()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StorageTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIACryptUnit.Units.CYVEVIACryptUnit).TypeHandle);
            // StorageEntryFactoryUnit is initialized from here, so touching StorageTypes also
            // hands that unit's Finalization handler over.
            RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            Initialization();
        }

        public static void Initialization()
        {
        }

        /// <summary>
        /// Each field has one of the unit's types; the class has no methods and nothing here
        /// creates an instance.
        /// </summary>
        private class UnitTypes
        {
            private TArchiveStatus TArchiveStatus;
            private IWriteNotification IWriteNotification;
            private TWriteSettings TWriteSettings;
            private EStorageException EStorageException;
            private EStorageWrongFileFormat EStorageWrongFileFormat;
            private ECorruptFileException ECorruptFileException;
            private ECancelReadException ECancelReadException;
            private IStorageWriteEntry IStorageWriteEntry;
            private IStorageWriter IStorageWriter;
            private TStorageReadEntry TStorageReadEntry;
            private IWriteManager IWriteManager;
            private IReadManager IReadManager;
            private IMetaDataUtils IMetaDataUtils;
            private byte[] TByteArray;
            private TStorageMetaData TStorageMetaData;
        }
    }
}
