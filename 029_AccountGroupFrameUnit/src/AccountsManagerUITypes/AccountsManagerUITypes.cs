/*
 * Declares the add-or-modify account command and the callback shapes for showing account dialogs
 * and for getting a financial year result.
 */
using AccountsManagerInterfaceUnit;
using AccountsManagerUIInterfaceUnit;
using AccountsManagerUITypes;
using Borland.Vcl.TypesUnit;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using Borland.Delphi.Types;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace AccountsManagerUITypes
{
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUITypes")]
    public enum TAccountCommand : byte
	{
		acAdd,
		acModify
	}

    /// <summary>
    /// Returns a Delphi Currency, a fixed-point money type, not a floating value.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUITypes")]
    public delegate Borland.Delphi.Currency TGetFinancialYearResultFunction();

    /// <summary>
    /// Same signature as TShowAccountInfoFormObj; NewAccount is by ref so the dialog can hand an
    /// account back.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUITypes")]
    public delegate bool TShowAccountInfoForm(TAccountInfoObject AccountInfo, IAccountsManager AM, bool AllowAccountIdModification, ref IAccount NewAccount);

    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUITypes")]
    public delegate bool TShowAccountInfoFormObj(TAccountInfoObject AccountInfo, IAccountsManager AM, bool AllowAccountIdModification, ref IAccount NewAccount);

    /// <summary>
    /// IsFinancialYear states whether the two unique ids are financial years or periods.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountsManagerUITypes")]
    public delegate bool TShowDialogFunctionOfAddOrEditAccountForm(IAccount IA, IAccountsManager IAM, TAccountCommand AccountCommand, bool IsFinancialYear, int PeriodOrFYUniqueId, int PreviousPeriodOrFYUniqueId, IChartOfAccounts ICOA, bool ShowInternalCheckBox);
}
