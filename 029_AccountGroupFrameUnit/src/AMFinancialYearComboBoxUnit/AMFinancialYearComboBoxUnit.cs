/*
 * Forces the static initializers of the Delphi runtime, the listed VCL units and the
 * account-manager units to run in a fixed order the first time this type is touched. The type has
 * no instance members. Its only role is an initialization hook, which other units trigger by
 * naming it in their own RunClassConstructor lists.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace AMFinancialYearComboBoxUnit
{
namespace Units
{
	public sealed class AMFinancialYearComboBoxUnit
	{
		static AMFinancialYearComboBoxUnit()
		{
			// This type's own initializer is already running on this thread, so the runtime
			// returns at once instead of re-entering it.
			RuntimeHelpers.RunClassConstructor(typeof(AMFinancialYearComboBoxUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMPeriodComboBoxUnit.Units.AMPeriodComboBoxUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIComponents.Units.AccountsManagerUIComponents).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMFinancialYearUnit.Units.AMFinancialYearUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
		}
	}
}
}
