/*
 * Declares the shared enumerations and helper classes of the key-ratio feature: report types,
 * comparative-value types, selection navigation, event handlers, settings, groups and visual
 * options. The static constructor initializes the system, container, classes, SysUtils, settings
 * and date units, then calls the empty Initialize. The two public constants bound the
 * comparative-value enumeration.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioUtilityClassesUnit.Units
{
    public sealed class KeyRatioUtilityClassesUnit
    {
        /// <summary>
        /// Five report kinds numbered 0 to 4 in declaration order, from krtAll to krtReal.
        /// </summary>
        private enum TKeyRatioReportType
        {
            krtAll,
            krtSelected,
            krtSelectedWithMean,
            krtSelectedWithDefinition,
            krtReal,
        }

        /// <summary>
        /// Public, so other units can use it. Its values run from 0 to 3, the bounds given by the
        /// two constants below. The last member must be written as tvcCompetitor, exactly as
        /// declared.
        /// </summary>
        public enum TTypeOfComparativeValues
        {
            tcvNotSpecified,
            tcvCountry,
            tcvRegion,
            tvcCompetitor,
        }

        /// <summary>
        /// Two directions for moving through the selected values: gtsNextValue is 0 and
        /// gtspreviouseValue is 1.
        /// </summary>
        private enum TGoToSelectedValues
        {
            gtsNextValue,
            gtspreviouseValue,
        }

        /// <summary>
        /// This class and the next two share the base class TMvEventHandlerBase.
        /// </summary>
        private sealed class TGetFileNamesToImport
            : TMvEventHandlerBase
        {
        }

        private sealed class TGetSNICode
            : TMvEventHandlerBase
        {
        }

        private sealed class TGenerateStaFiles
            : TMvEventHandlerBase
        {
        }

        private sealed class TKeyRatioSetting
            : Cyvevia.System.TObject
        {
        }

        private sealed class TKeyRatioSettingList
            : __n0fb43b4ee0f659c4b1b50a12
        {
        }

        private sealed class TKeyRatioGroup
            : Cyvevia.System.TObject
        {
        }

        /// <summary>
        /// The only class here marked internal rather than private.
        /// </summary>
        internal sealed class TKeyRatioVisualOptions
            : Cyvevia.System.TObject
        {
        }

        static KeyRatioUtilityClassesUnit()
        {
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
Initialize();}
        /// <summary>
        /// Bounds for iterating over every type of comparative values: tcvNotSpecified (0) through
        /// tvcCompetitor (3), four values inclusive. If a member is added after tvcCompetitor,
        /// cLastTypeOfComparativeValues has to move with it, or loops bounded by it will leave out
        /// the new value.
        /// </summary>
        public const TTypeOfComparativeValues cFirstTypeOfComparativeValues = TTypeOfComparativeValues.tcvNotSpecified;
        public const TTypeOfComparativeValues cLastTypeOfComparativeValues = TTypeOfComparativeValues.tvcCompetitor;
        public static void Initialize() {}
    }
}
