/*
 * Makes sure that, before anything in this class is used, the runtime library, the VCL units and
 * the accounts-manager, help, message and utility units have had their static initializers run, in
 * exactly the listed order. After that it calls an empty InitializeUnit hook. A unit whose
 * initializer already ran elsewhere is skipped silently by the runtime, so this order only matters
 * for units that no earlier code has touched.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIInterfaceUnit;
using AccountTypeComboBoxUnit;
using AMConstantsUnit;
using AccountsManagerUIStrings;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;
using AMUtilities_sveUnit;

namespace COAInfoFormUnit.Units
{
    public sealed class COAInfoFormUnit
    {
        /// <summary>
        /// Runs once per application domain, on the first access to any static member of this class
        /// or on the first instance created.
        /// </summary>
        static COAInfoFormUnit()
        {
            // A call on the type whose initializer is running right now on this thread is a no-op;
            // the runtime does not re-enter it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(COAInfoFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The three accounts-manager units start only after the twelve runtime and VCL units
            // above have been forced, so those twelve are initialized by the time these run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountTypeComboBoxUnit.Units.AccountTypeComboBoxUnit).TypeHandle);
            // Math and StrUtils are forced after AccountTypeComboBoxUnit, not with the other VCL
            // units. Moving them changes which initializer runs first whenever neither has run
            // yet.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            // Last unit forced; InitializeUnit follows directly.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUtilities_sveUnit.Units.AMUtilities_sveUnit).TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// Public and empty. Calling it from outside has no effect of its own beyond triggering the
        /// static constructor if it has not run yet.
        /// </summary>
        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Declares one private static field each for TAccountCommand and TCOAInfoForm. Both start
        /// as null and are reachable only within this nested class.
        /// </summary>
        private static class UnitTypes
        {
            private static TAccountCommand TAccountCommand;
            private static TCOAInfoForm TCOAInfoForm;
        }
    }
}
