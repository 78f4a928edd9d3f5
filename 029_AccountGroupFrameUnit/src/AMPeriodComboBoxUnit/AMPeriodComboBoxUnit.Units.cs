/*
 * When first touched, runs the type initializers of the Delphi runtime, selected VCL units and the
 * account-manager units one after another, in the listed order.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace AMPeriodComboBoxUnit
{
namespace Units
{
	public sealed class AMPeriodComboBoxUnit
	{
		static AMPeriodComboBoxUnit()
		{
			// Each RunClassConstructor call runs a type's initializer at most once per application
			// domain. A unit that is already set up, including this one, returns immediately.
			RuntimeHelpers.RunClassConstructor(typeof(AMPeriodComboBoxUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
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
