/*
 * Declares the header-field enumeration, a record-data class and a file-load class for importing
 * comparative key-ratio files, and places the unit in the startup order. The static constructor
 * forces the class constructors of the system, container, comparative-file model, utility,
 * message, constant and resource-string units to run one after another. It then calls the empty
 * Initialize. This way any static state in those units is ready before this unit's types are used.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioComparativeFileImportUnit.Units
{
    public sealed class KeyRatioComparativeFileImportUnit
    {
        /// <summary>
        /// Seven header fields numbered 0 to 6 in declaration order: htStatNo is 0 and htNyckTal is
        /// 6.
        /// </summary>
        private enum THeaderRecord
        {
            htStatNo,
            htntTypeNo,
            htIndustri,
            htAntal,
            htRegion,
            htForetag,
            htNyckTal,
        }

        private sealed class TRecordData
            : Cyvevia.System.TObject
        {
        }

        /// <summary>
        /// Derives from TFileLogText, so the loader is a kind of file-log text object.
        /// </summary>
        private sealed class TKeyRatioComparativeFileLoad
            : TFileLogText
        {
        }

        static KeyRatioComparativeFileImportUnit()
        {
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeFileImportUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
// The comparative-file model unit and the utility-classes unit come before SysUtils and StrUtils
// in this list. A unit that was already initialized elsewhere is skipped, because each class
// constructor runs at most once.
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
// Reached only after every dependency above has been initialized; its body is empty.
Initialize();}
        public static void Initialize() {}
    }
}
