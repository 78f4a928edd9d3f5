/*
 * Declares the static start-up of the about-form unit: a set of resource key strings and a static
 * constructor that forces the class constructors of the runtime, VCL and application units it
 * depends on to run in the listed order before its own initialization step. The nested
 * ImplementationSection holds one private static field each for the sysinfo procedure, checkbox
 * state and form types, each named after its type.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemTypes.Units;
using LicenseInformationFormUnit.Units;
using ExecuteExternalUnit.Units;
using HtmlBrowserUnit.Units;
using MailManagerUnit.Units;
using CustomerInfoUnit.Units;

namespace AboutFormUnit.Units
{
    public sealed class AboutFormUnit
    {
        /// <summary>
        /// Each key's value is the unit name, a colon and the constant's own name. EditPathDlg uses
        /// the same form for the keys it passes, together with its unit type, to
        /// Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d.
        /// </summary>
        [TResourceKeyStringAttribute] public const string c10437 = "AboutFormUnit:c10437";
        [TResourceKeyStringAttribute] public const string c10438 = "AboutFormUnit:c10438";
        [TResourceKeyStringAttribute] public const string c10441 = "AboutFormUnit:c10441";
        [TResourceKeyStringAttribute] public const string c10442 = "AboutFormUnit:c10442";
        [TResourceKeyStringAttribute] public const string c10445 = "AboutFormUnit:c10445";
        [TResourceKeyStringAttribute] public const string c10447 = "AboutFormUnit:c10447";
        [TResourceKeyStringAttribute] public const string c10448 = "AboutFormUnit:c10448";
        [TResourceKeyStringAttribute] public const string c10449 = "AboutFormUnit:c10449";
        [TResourceKeyStringAttribute] public const string c10450 = "AboutFormUnit:c10450";
        [TResourceKeyStringAttribute] public const string c10451 = "AboutFormUnit:c10451";
        [TResourceKeyStringAttribute] public const string c10452 = "AboutFormUnit:c10452";

        /// <summary>
        /// Running each dependency's class constructor here sets up its static state before
        /// anything in this unit uses it. The calls run synchronously from top to bottom, so a unit
        /// further down is reached only after the ones above it have been initialized.
        /// </summary>
        static AboutFormUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.AboutFormUnit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(LicenseInformationFormUnit.Units.LicenseInformationFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExecuteExternalUnit.Units.ExecuteExternalUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HtmlBrowserUnit.Units.HtmlBrowserUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MailManagerUnit.Units.MailManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            // initialization runs only after every dependency above, so start-up code placed in it
            // can use all of those units.
            initialization();
        }

        public static void initialization()
        {
        }

        /// <summary>
        /// The fields here are private to the unit, with one per type the unit declares.
        /// </summary>
        static class ImplementationSection
        {
            private static TSysInfoProcedure TSysInfoProcedure;
            private static TAboutCheckBoxState TAboutCheckBoxState;
            private static TAboutForm TAboutForm;
        }
    }
}
