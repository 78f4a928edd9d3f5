/*
 * Turns on three static switches of TPrinterSettingsDialog once every unit it depends on is
 * initialized. The static constructor first forces each dependency's static constructor in the
 * listed order and only then calls Initialization. As a result, the switches are set after those
 * units are ready but before this class counts as fully initialized.
 */
using System.Runtime.CompilerServices;

namespace PrinterSettingsDialogUnit
{
    namespace Units
    {
        public sealed class PrinterSettingsDialogUnit
        {
            /// <summary>
            /// Public, so a later call sets all three switches back to true and overwrites whatever
            /// value code has stored in them since.
            /// </summary>
            public static void Initialization ()
            {
                // Each flag is assigned true unconditionally, and no setting is read here, so the
                // result is the same on every start.
                TPrinterSettingsDialog.EnableDriverBtn = true;
                TPrinterSettingsDialog.AdvancedDialog = true;
                TPrinterSettingsDialog.ShowA3Controls = true;
            }
            static PrinterSettingsDialogUnit ()
            {
                // The runtime won't re-enter a static constructor already running on this thread,
                // so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::PrinterSettingsDialogUnit.Units.PrinterSettingsDialogUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrinterSettingsUnit.Units.PrinterSettingsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinSpool).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
                // ReportGeneratorManagerUnit's own list names this unit, so if that unit is
                // initialized first, this call returns early. In that case the manager unit's
                // Initialization runs only after the switches here are set.
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
                global::PrinterSettingsDialogUnit.Units.PrinterSettingsDialogUnit.Initialization();
            }
            protected PrinterSettingsDialogUnit ()
            {
            }
        }
    }
}
