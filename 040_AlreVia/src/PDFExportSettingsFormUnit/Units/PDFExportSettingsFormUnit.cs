/*
 * Initializes the unit of the PDF export settings form and lets code in this assembly ask whether
 * SMTP sending is switched on. The static constructor runs the class constructors of the VCL,
 * LabeledLine, PDF settings, settings, help and PritaVia units in order, then calls Clinit, which
 * here does nothing. GetSmtpActive asks the shared TMEPSettings instance on every call; this class
 * stores nothing, so each call reflects whatever the settings object returns at that moment.
 */
using CYVEVIASettingsUnit;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using FormLayoutUnit.Units;
using HelpSystemUnit.Units;
using LabeledLine.Units;
using CYVEVIASettingsUnit.Units;
using PritaVia.Units;
using PdfExportSettingsUnit.Units;

namespace PDFExportSettingsFormUnit.Units
{
    public sealed class PDFExportSettingsFormUnit
    {
        static PDFExportSettingsFormUnit()
        {
            #region Class constructor
            // Naming this class first does not rerun its static constructor, which is already
            // running on this thread; the remaining calls initialize the dependencies before the
            // form code needs them.
            RuntimeHelpers.RunClassConstructor(typeof(PDFExportSettingsFormUnit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LabeledLine.Units.LabeledLine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PritaVia.Units.PritaVia).TypeHandle);
            #endregion Class constructor
			PDFExportSettingsFormUnit.Clinit();
        }

        /// <summary>
        /// Internal, so only code in this assembly can call it. It reads key "Activated" in section
        /// "SMTP" and passes false for both trailing arguments; the result is returned as read,
        /// with no caching or further checks.
        /// </summary>
        internal static bool GetSmtpActive()
        {
            return TMEPSettings.GetInstance().ReadBool("SMTP", "Activated", false, false);
        }

        /// <summary>
        /// Empty, so the static constructor's final call does nothing, and calling Clinit again has
        /// no effect.
        /// </summary>
        public static void Clinit()
        {
        }

        private class FieldsBlock0
        {
			private TPDFSettingsForm TPDFSettingsForm;
        }
    }
}
