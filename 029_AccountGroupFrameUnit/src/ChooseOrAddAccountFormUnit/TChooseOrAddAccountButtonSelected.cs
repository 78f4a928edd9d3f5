/*
 * Lists the three buttons of the choose-or-add account form, valued 0 to 2 as a byte.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using ChooseOrAddAccountFormUnit;
using AccountsManagerInterfaceUnit;
using Borland.Vcl.TypesUnit;

namespace ChooseOrAddAccountFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("ChooseOrAddAccountFormUnit")]
    public enum TChooseOrAddAccountButtonSelected : byte
	{
		coaabsCompanyChartOfAccounts,
		coaabsYes,
		coaabsNo
	}
}
