/*
 * Gets the ST file import unit ready at start-up. The static constructor forces the class
 * constructor of each unit it depends on, in the listed order, and only then calls Initialization.
 * Initialization is empty, so touching this class simply makes sure units such as the comparative
 * file model and utility units have run their own setup first.
 */
namespace KeyRatioComparativeSTFileImportUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class KeyRatioComparativeSTFileImportUnit
    {
        public static void Initialization()
        {
        }

        /// <summary>
        /// Names the unit's three types as private field types; nothing here sets or reads these
        /// fields.
        /// </summary>
        private sealed class UnitTypes
        {
            private THeaderRecord THeaderRecord;
            private TRecordData TRecordData;
            private TKeyRatioComparativeSTFileLoad TKeyRatioComparativeSTFileLoad;
        }

        /// <summary>
        /// The first call targets this class itself. The runtime returns at once for a type whose
        /// constructor is already running on the same thread, so the real work is the dependency
        /// calls that follow. Each of those finishes before the next one starts.
        /// </summary>
        static KeyRatioComparativeSTFileImportUnit()
        {
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeSTFileImportUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);

            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
            /* run class constructor */ RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);

            // This call comes last, so any setup later added to Initialization can rely on every
            // listed unit being initialized.
            Initialization();
        }
    }
}
