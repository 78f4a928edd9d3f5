/*
 * Declares two resource-key string constants and a class constructor that initializes System
 * before its empty __Module__Initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace DataModelStrings.Units
{
    public sealed class DataModelStrings
    {

        /// <summary>
        /// Each value is the unit name, a colon, and the constant's own name. For example,
        /// ErrNotifyObserverException holds "DataModelStrings:ErrNotifyObserverException".
        /// </summary>
        [TResourceKeyString]
        public const string ErrNotifyObserverException = "DataModelStrings:ErrNotifyObserverException";

        [TResourceKeyString]
        public const string DescriptionInStorageStr = "DataModelStrings:DescriptionInStorageStr";
        static DataModelStrings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DataModelStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            __Module__Initialize();
        }

        public static void __Module__Initialize()
        {
        }
    }
}
