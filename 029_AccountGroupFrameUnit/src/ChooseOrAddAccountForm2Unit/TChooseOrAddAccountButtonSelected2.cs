/*
 * Lists the four buttons of the second choose-or-add account form as byte values 0 to 3, with
 * coaabs2Cancel last at 3.
 */
using ChooseOrAddAccountForm2Unit;
using Borland.Delphi;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIInterfaceUnit;
using Borland.Delphi.ReportsUnit;
using Borland.Vcl.TypesUnit;
using AccountsListFrameUnit;
using AccountsManagerUITypes;

namespace ChooseOrAddAccountForm2Unit
{
    [Borland.Delphi.TUnitNameAttribute("ChooseOrAddAccountForm2Unit")]
    public enum TChooseOrAddAccountButtonSelected2 : byte
	{
		coaabs2BackgroundChartOfAccounts,
		coaabs2CompanyChartOfAccounts,
		coaabs2AddAccount,
		coaabs2Cancel
	}
}
