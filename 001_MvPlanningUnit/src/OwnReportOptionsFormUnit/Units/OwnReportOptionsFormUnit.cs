/*
 * Keeps two module-level references, a TOwnReportDlgResult and a TOwnReportOptionsForm, in a
 * nested private static class, behind a static constructor that calls an empty InitializeUnit the
 * first time the class is used.
 */
namespace OwnReportOptionsFormUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using BaseAppStorageUnit.Units;
    using MvNavigationTreeUnit.Units;
    using CyveviaSystemUtils.Units;
    using AuditStorageUnit.Units;
    using MvUtilsUnit.Units;
    using MvModelUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using AuditStrings.Units;
    public sealed class OwnReportOptionsFormUnit {
        static OwnReportOptionsFormUnit() {
            InitializeUnit();
        }
        
        public static void InitializeUnit() {
        }
        private static class UnitGlobals {
            private static TOwnReportDlgResult OwnReportDlgResult;
            private static TOwnReportOptionsForm OwnReportOptionsForm;
        }
    }
}
