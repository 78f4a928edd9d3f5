/*
 * Initialises the unit that holds TJournalEntryFormFrame2. Its static constructor forces the
 * Delphi runtime and core VCL units, then the model-view controls, view and model units, and the
 * accounts-manager constants and interface units. Next come the message and UI strings units, the
 * journal settings form unit and the main journal entry frame unit, and last a call to an empty
 * Initialize.
 */
using AccountsManagerUIStrings.Units;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using JournalEntryFormFrame2Unit.Units;
using JournalEntryFormMainFrameUnit.Units;
using JournalSettingsFormUnit.Units;
using CYVEVIAMessagesUnit.Units;
using MvModelViewControlsUnit.Units;
using MvModelUnit.Units;
using MvViewUnit.Units;
using System.Windows.Forms;

namespace JournalEntryFormFrame2Unit.Units
{
    public sealed class JournalEntryFormFrame2Unit
    {
        /// <summary>
        /// RunClassConstructor runs a static constructor at most once. The order here only decides
        /// which units start first when this unit is the first to reach them; a unit already
        /// started elsewhere is not restarted.
        /// </summary>
        static JournalEntryFormFrame2Unit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormFrame2Unit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
            // The journal settings form unit starts before the main frame unit. Both name the
            // strings and messages units in their own constructors, and those units are already
            // initialised just above.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalSettingsFormUnit.Units.JournalSettingsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormMainFrameUnit.Units.JournalEntryFormMainFrameUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; it runs after the main journal entry frame unit is initialised.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Holds a TJournalEntryFormFrame2 field, which references the frame type from this unit
        /// class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TJournalEntryFormFrame2 TJournalEntryFormFrame2;
        }
    }
}
