/*
 * Initialises the unit that holds TChooseAccountForm. It forces, in a fixed order, the Delphi
 * runtime and the VCL units a form uses, then the account-and-balance form, accounts-manager
 * component, interface and type units, Math and the accounts-list frame unit. It then calls an
 * empty Initialize, so the form's dependencies are started before this unit counts as loaded.
 */
using AccountAndBalanceFormUnit.Units;
using AccountsManagerUIInterfaceUnit.Units;
using AccountsManagerUITypes.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ChooseAccountFormUnit.Units;
using System;
using System.Windows.Forms;

namespace ChooseAccountFormUnit.Units
{
    public sealed class ChooseAccountFormUnit
    {
        /// <summary>
        /// RunClassConstructor runs a type's static constructor only if it has not already run.
        /// Units shared with other units, such as VCL Forms, therefore initialise once, whichever
        /// unit reaches them first.
        /// </summary>
        static ChooseAccountFormUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChooseAccountFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The account-related units start only after every VCL unit above has been
            // initialised.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIComponents.Units.AccountsManagerUIComponents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUITypes.Units.AccountsManagerUITypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; it is the final step of the static constructor, so any setup added here sees
        /// every unit above already initialised.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Holds a TChooseAccountForm field, which references the form type from this unit class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TChooseAccountForm TChooseAccountForm;
        }
    }
}
