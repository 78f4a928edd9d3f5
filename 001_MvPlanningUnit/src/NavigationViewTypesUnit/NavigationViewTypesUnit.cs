/*
 * Bounds the TActiveStage range with two constants, asFundamentalData as the first and asAnalysis
 * as the last. Its static constructor triggers the class constructors of eight units before
 * calling the empty InitializeUnit.
 */
using System;
using System.Runtime.CompilerServices;

namespace NavigationViewTypesUnit {
    namespace Units {
        public sealed class NavigationViewTypesUnit {
            /// <summary>
            /// These are compile-time enum constants, so they hold their values even while the
            /// cycle with MvNavigationTreeUnit is still initializing.
            /// </summary>
            public const TActiveStage cFirstActiveStage = TActiveStage.asFundamentalData;
            public const TActiveStage cLastActiveStage = TActiveStage.asAnalysis;

            static NavigationViewTypesUnit() {
                RequireUnits(
                    typeof(Borland.Delphi.Units.System),
                    typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit),
                    typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit),
                    typeof(Borland.Vcl.Units.SysUtils),
                    typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit),
                    typeof(AuditStorageUnit.Units.AuditStorageUnit),
                    typeof(AuditAppUnit.Units.AuditAppUnit),
                    typeof(MvModelUnit.Units.MvModelUnit));
                InitializeUnit();
            }

            public static void InitializeUnit()
            {
            }

            private static void RequireUnits(params Type[] units) {
                foreach (Type unit in units)
                    RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
        }
    }
}
