/*
 * Checks a report name for the print report generator settings and keeps a module-level
 * TPrintReportGeneratorSettingsForm reference. ValidReportName returns whether the text has any
 * non-whitespace content. When it has none, the method shows an error message before returning
 * false, so callers only need to test the result.
 */
namespace PrintReportGeneratorSettingsFormUnit.Units {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using PrintReportGeneratorUnit.Units;
    using AuditReportGeneratorUnit.Units;
    using BaseAppStorageUnit.Units;
    using MvModelUnit.Units;
    using CyveviaSystemUtils.Units;
    using CyveviaSystemTypes.Units;
    using MvUtilsUnit.Units;
    using MvNavigationTreeUnit.Units;
    using CountrySpecificSveUnit.Units;
    using CountrySpecificNorUnit.Units;
    using CountrySpecificDanUnit.Units;
    using CountrySpecificBaseUnit.Units;
    using AuditStorageUnit.Units;
    using AuditStrings.Units;
    using AuditWpRoutinesUnit.Units;
    using AuditAppUnit.Units;
    using ScreenCursorStackUnit.Units;
    using MainFormInterface.Units;
    public sealed class PrintReportGeneratorSettingsFormUnit {
        static PrintReportGeneratorSettingsFormUnit() {
            InitializeUnit();
        }
        
        public static bool ValidReportName([In] string Text) {
            // Trims before the emptiness test, so "   " yields false while " a " yields true.
            bool Result_bool = !string.IsNullOrEmpty(SysUtils.Trim(Text));
            // Reports the failure through ErrMsg with the message text looked up by GetMsgText, so
            // the user sees the error before false is returned.
            if (!Result_bool) CYVEVIAMessagesUnit.TMEPMessages.ErrMsg((CYVEVIAMessagesUnit.TErrMsgKind)2, 4510, AuditBasicUnit.TAuditBasic.GetMsgText(1389), "", "");
            return Result_bool;
        }
        public static void InitializeUnit() {
        }
        private static class UnitGlobals {
            private static TPrintReportGeneratorSettingsForm PrintReportGeneratorSettingsForm;
        }
    }
}
