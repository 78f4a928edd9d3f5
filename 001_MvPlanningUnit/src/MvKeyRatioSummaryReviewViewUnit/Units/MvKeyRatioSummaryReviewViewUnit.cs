/*
 * Makes sure a fixed set of dependency types has run its class constructors before this class is
 * used. The static constructor walks UsedUnits in array order, runs each type's initializer
 * through RuntimeHelpers, and then calls the empty Initialize.
 */
using System;
using System.Runtime.CompilerServices;

namespace MvKeyRatioSummaryReviewViewUnit.Units
{
    public sealed class MvKeyRatioSummaryReviewViewUnit
    {
        /// <summary>
        /// Dependency types initialized in array order; the first entry is this class, whose own
        /// initializer is already in progress when the loop reaches it.
        /// </summary>
        private static readonly Type[] UsedUnits =
        {
            typeof(MvKeyRatioSummaryReviewViewUnit),
            typeof(Borland.Delphi.Units.System),
            typeof(Borland.Vcl.Units.Windows),
            typeof(Borland.Vcl.Units.Messages),
            typeof(Borland.Vcl.Units.SysUtils),
            typeof(Borland.Vcl.Units.Variants),
            typeof(Borland.Vcl.Units.Classes),
            typeof(Borland.Vcl.Units.Graphics),
            typeof(Borland.Vcl.Units.Controls),
            typeof(Borland.Vcl.Units.Forms),
            typeof(Borland.Vcl.Units.Dialogs),
            typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit),
            typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit),
            typeof(MvViewUnit.Units.MvViewUnit),
            typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit),
            typeof(KeyRatioFrameUnit.Units.KeyRatioFrameUnit),
            typeof(AuditMvViewUnit.Units.AuditMvViewUnit),
            typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit),
            typeof(Borland.Vcl.Units.ExtCtrls),
            typeof(AuditFormMdUnit.Units.AuditFormMdUnit),
            typeof(ColorStyleUnit.Units.ColorStyleUnit),
            typeof(AuditStorageUnit.Units.AuditStorageUnit),
            typeof(MvModelUnit.Units.MvModelUnit),
            typeof(AuditStrings.Units.AuditStrings),
            typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit)
        };

        /// <summary>
        /// Runs at most once per application domain, before the first use of the class. A
        /// dependency that was already initialized elsewhere is not run again.
        /// </summary>
        static MvKeyRatioSummaryReviewViewUnit()
        {
            foreach (Type unit in UsedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Initialize();
        }

        /// <summary>
        /// Invoked only after the loop has finished, so every listed type is initialized by the
        /// time it runs.
        /// </summary>
        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            private static TMvKeyRatioSummaryReviewFrame TMvKeyRatioSummaryReviewFrame;
        }
    }
}
