/*
 * Initialises the UI utilities unit. Its static constructor forces a fixed set of runtime, VCL and
 * accounts-manager units to initialise, then calls Initialize, which clears the
 * TAMUIUtilities.RunningUnitTest flag. The flag is reset as the last step of unit start-up, so
 * code that wants it true must set it after this unit has been touched.
 */
using AccountInfoFormUnit.Units;
using AccountsManagerUIInterfaceUnit.Units;
using AccountsManagerUIStrings.Units;
using AccountsManagerUITypes.Units;
using AMUIConstantsUnit.Units;
using AMUIUtilitiesUnit.Units;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using FirstJournalEntryIdFormUnit.Units;
using CYVEVIAMessagesUnit.Units;
using System.Windows.Forms;

namespace AMUIUtilitiesUnit.Units
{
    public sealed class AMUIUtilitiesUnit
    {
        /// <summary>
        /// RunClassConstructor runs a type's static constructor at most once, so this sequence
        /// fixes the dependency order. Each listed unit, including the account form, message,
        /// string and constants units, is initialised before Initialize runs here.
        /// </summary>
        static AMUIUtilitiesUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUIUtilitiesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUITypes.Units.AccountsManagerUITypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountInfoFormUnit.Units.AccountInfoFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUIConstantsUnit.Units.AMUIConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FirstJournalEntryIdFormUnit.Units.FirstJournalEntryIdFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
            // This runs on every call to Initialize, not just at start-up, so calling Initialize
            // again puts a test run back into normal mode.
            TAMUIUtilities.RunningUnitTest = false;
        }
        /// <summary>
        /// Declares a TAMUIUtilities field so that the type is referenced from the unit class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TAMUIUtilities TAMUIUtilities;
        }
    }
}
