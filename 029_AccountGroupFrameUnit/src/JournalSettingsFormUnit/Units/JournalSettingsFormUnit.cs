/*
 * Initialises the unit holding TJournalSettingsForm. The static constructor forces the Delphi
 * runtime, the VCL windowing, dialog and standard control units, the accounts-manager interface,
 * the application events unit and Math. It then forces the UI strings and messages units, the
 * accounts-manager constants and the help system unit, and calls an empty Initialize.
 */
using AccountsManagerUIInterfaceUnit.Units;
using AccountsManagerUIStrings.Units;
using AMUIConstantsUnit.Units;
using AMUIUtilitiesUnit.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using HelpSystemUnit.Units;
using JournalSettingsFormUnit.Units;
using CYVEVIAMessagesUnit.Units;
using System;
using System.Windows.Forms;

namespace JournalSettingsFormUnit.Units
{
    public sealed class JournalSettingsFormUnit
    {
        /// <summary>
        /// Each call runs the named type's static constructor at most once. The help system unit,
        /// placed last, therefore starts only after the strings, messages and constants units,
        /// unless something else started it earlier.
        /// </summary>
        static JournalSettingsFormUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalSettingsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // The accounts-manager interface unit is the only non-VCL unit started before AppEvnts
            // and Math; the strings, messages, constants and help units all come after them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; it runs only after the help system unit, the last dependency above, is
        /// initialised.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Declares a TJournalSettingsForm field, which references the form type from this unit
        /// class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TJournalSettingsForm TJournalSettingsForm;
        }
    }
}
