/*
 * Holds shared constants for word-processor templates and documents: template file names, an
 * attribute id string, name suffixes, numeric id ranges, document flag bits and an all-years
 * marker. The static constructor forces the class constructors of every listed unit to run, in
 * list order, and then calls InitializeUnit, which does nothing here.
 */
using System;
using System.Runtime.CompilerServices;

namespace AuditWpUtilsUnit {
    namespace Units {
        public sealed class AuditWpUtilsUnit {

            public const string TemlpateSystemFile = "WWSYSTEM";
            public const string TemlpateMasterFile = "RWMASTER";
            public const string TemlpateUserHeader = "RW";

            public const string ReWordProcessorAttributeId = "{FBDEAE1D-93B7-4C18-A04F-E534869127F7}";

            public const string cNameExtYearUndep = "_YearUnd";
            public const string cNameExtConnected = "_Connected";
            public const string cNameExtYearDep = "_YearDep";
            /// <summary>
            /// The blocks from 0 to 3999 are contiguous and do not overlap, and each spans 1000
            /// numbers. The year-dependent block starts at 4000 and has no end constant here.
            /// </summary>
            public const byte cOpenWpMallStart = 0;
            public const ushort cOpenWpMallEnd = 999;
            public const ushort cDocMallStart = 1000;
            public const ushort cDocMallEnd = 1999;
            public const ushort cDocNotYearDepStart = 2000;
            public const ushort cDocNotYearDepEnd = 2999;
            public const ushort cDocWithConnectStart = 3000;
            public const ushort cDocWithConnectEnd = 3999;
            public const ushort cDocYearDependentStart = 4000;
            /// <summary>
            /// Equals the width of each block above, 1000. cDocSavedYears is a separate count of 3.
            /// </summary>
            public const ushort cDocYearOffset = 1000;
            public const byte cDocSavedYears = 3;

            /// <summary>
            /// These are the single-bit values 1, 2 and 4, so they can be OR-ed into one byte and
            /// tested separately. For example, 1 | 4 gives 5, which keeps df_Changed and
            /// df_LawIsArl set while df_FieldsUpdated stays clear.
            /// </summary>
            public const byte df_Changed = 1;
            public const byte df_FieldsUpdated = 0x00000002;
            public const byte df_LawIsArl = 0x00000004;
            /// <summary>
            /// Signed so that it can hold -1, which lies below the start of every non-negative
            /// range declared above.
            /// </summary>
            public const sbyte AllYears = -1;

            static AuditWpUtilsUnit() {
                // RunClassConstructor runs each listed type's static constructor if it has not run
                // yet. When a listed unit refers back to this class during that process, the
                // runtime does not rerun this constructor on the same thread. Those units can
                // therefore see this class before InitializeUnit has been called. The constants
                // are compile-time values, so they are set even then.
                RequireUnits(
                    typeof(Borland.Delphi.Units.System),
                    typeof(Borland.Vcl.Units.Classes),
                    typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
                    typeof(RePaths.Units.RePaths),
                    typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit),
                    typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit),
                    typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit),
                    typeof(WordProcessorAttributes.Units.WordProcessorAttributes),
                    typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit),
                    typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit),
                    typeof(VersionUnit.Units.VersionUnit),
                    typeof(CYVEVIANavigationUnit.Units.CYVEVIANavigationUnit),
                    typeof(DataModelTypes.Units.DataModelTypes),
                    typeof(WpSelectionListUnit.Units.WpSelectionListUnit),
                    typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit),
                    typeof(Borland.Vcl.Units.Windows),
                    typeof(Borland.Vcl.Units.Forms),
                    typeof(Borland.Vcl.Units.Controls),
                    typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit),
                    typeof(Borland.Vcl.Units.XmlDoc),
                    typeof(Borland.Vcl.Units.XmlDom),
                    typeof(Borland.Vcl.Units.XmlIntf),
                    typeof(Borland.Vcl.Units.Variants),
                    typeof(BasicXmlUnit.Units.BasicXmlUnit),
                    typeof(AuditBasicUnit.Units.AuditBasicUnit),
                    typeof(Borland.Vcl.Units.SysUtils),
                    typeof(Borland.Vcl.Units.ComObj),
                    typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
                    typeof(AuditStorageUnit.Units.AuditStorageUnit),
                    typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit),
                    typeof(CompDataUnit.Units.CompDataUnit),
                    typeof(RptName.Units.RptName),
                    typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
                    typeof(AuditStrings.Units.AuditStrings),
                    typeof(AuditAppUnit.Units.AuditAppUnit),
                    typeof(NjFormActionUnit.Units.NjFormActionUnit),
                    typeof(ViewUtils.Units.ViewUtils),
                    typeof(NavigationViewInterface.Units.NavigationViewInterface),
                    typeof(TorvaVio.Units.TorvaVio),
                    typeof(WpFileUnit.Units.WpFileUnit));
                InitializeUnit();
            }

            /// <summary>
            /// Empty here. It runs last in the static constructor, and because it is public it can
            /// also be called directly with no effect.
            /// </summary>
            public static void InitializeUnit() {
            }

            private static void RequireUnits(params Type[] units) {
                // Triggers the types strictly in array order. The runtime skips any type whose
                // class constructor has already completed.
                foreach (Type unit in units)
                    RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
        }
    }
}
