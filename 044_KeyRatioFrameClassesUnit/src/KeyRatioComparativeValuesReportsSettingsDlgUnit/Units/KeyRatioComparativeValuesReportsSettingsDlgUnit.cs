/*
 * Brings the comparative-values report settings dialog's dependencies into a ready state. The
 * static constructor forces, in order, the VCL framework units, then date, help and
 * resource-string units, and then the comparative-file and model units. It then calls
 * RegisterModules, which contains no statements, so this unit registers nothing of its own.
 * Touching this class therefore matters only for the initialization chain it triggers, and that
 * chain runs at most once.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using KeyRatioUtilityClassesUnit.Units;
using KeyRatioEngineModelUnit.Units;
using CyveviaSystemTypes.Units;
using HelpSystemUnit.Units;
using KeyRatioResourceStrings.Units;
using KeyRatioComparativeFileModelUnit.Units;
using MvModelUnit.Units;

namespace KeyRatioComparativeValuesReportsSettingsDlgUnit.Units {
    public sealed class KeyRatioComparativeValuesReportsSettingsDlgUnit {
        
        /// <summary>
        /// Units are forced in listed order, and each one completes before the next starts unless
        /// it is already in progress on this thread. A throwing initializer aborts the rest, and
        /// this type becomes unusable.
        /// </summary>
        static KeyRatioComparativeValuesReportsSettingsDlgUnit() {
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValuesReportsSettingsDlgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioEngineModelUnit.Units.KeyRatioEngineModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
            // Forcing the comparative-file unit cascades into the calculated-value and year-model
            // units. The model entries those units register are present by the time this dialog's
            // class is usable.
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeFileModelUnit.Units.KeyRatioComparativeFileModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RegisterModules();
        }
        
        #region Unit Registrations
        
        /// <summary>
        /// The empty body keeps the same static-constructor shape as the other units, so calling it
        /// adds nothing to the model registry.
        /// </summary>
        public static void RegisterModules() {
        }
        #endregion Unit Registrations
        private static class NamespaceCleaner {
            private static TComparativeValuesReportSettingsForm TComparativeValuesReportSettingsForm;
        }
    }
}
