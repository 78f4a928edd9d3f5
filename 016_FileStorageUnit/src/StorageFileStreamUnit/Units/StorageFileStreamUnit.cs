/*
 * Makes the System, Windows, SysUtils and Classes units run their class constructors in that
 * order, then calls its empty Initialization. It declares no other members.
 */
namespace StorageFileStreamUnit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Vcl;

    public sealed class StorageFileStreamUnit
    {
        static StorageFileStreamUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(StorageFileStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Touching Windows here also makes that unit run its own System and Types
            // initialization.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            Initialization();
        }

        public static void Initialization()
        {
        }

        private class UnitTypes
        {
            private TStorageFileStream TStorageFileStream;
        }
    }
}
