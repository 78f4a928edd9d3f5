/*
 * Declares the accounts manager UI's callbacks for an active-account change, an add request, and
 * deleting or modifying the selected account; all but the add callback receive the account.
 */
using Borland.Vcl;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIComponents;
using AccountsManagerUIInterfaceUnit;
using AccountsManagerUITypes;
using Borland.Delphi;

namespace AccountsManagerUIComponents
{
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUIComponents")]
    public delegate void TOnActiveAccountChanged(IAccount Account);

    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUIComponents")]
    public delegate void TOnAddAccount();

    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUIComponents")]
    public delegate void TOnDeleteSelectedAccount(IAccount Account);

    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUIComponents")]
    public delegate void TOnModifySelectedAccount(IAccount Account);

    /// <summary>
    /// Unlike TOnModifySelectedAccount, this variant returns a bool to whoever raises it.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUIComponents")]
    public delegate bool TOnModifySelectedAccountEx(IAccount Account);
}
