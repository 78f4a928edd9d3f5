/*
 * Settings for selecting accounts. They cover single-account keys, an account id range with an
 * option for sub-accounts, a group id, a text list of intervals and an Internal filter. The
 * financial year and the period can each be given as a list or as one unique id. There are also a
 * sort order and direction and a set of account types to leave out.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AccountsManagerInterfaceUnit
{
    [Borland.Delphi.TUnitName("AccountsManagerInterfaceUnit")]
    [Guid("9E32F748-1946-4CF3-BDF3-EA1BDDCF20C9")]
    public partial interface IAccountQuery
    {
        [System.ComponentModel.Browsable(false)]
        int AccountUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        string AccountId { get; [param: In] set; }
        /// <summary>
        /// AccountIdAsFrom and AccountIdUpTo are strings, so the range bounds are account id texts,
        /// not unique ids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        string AccountIdAsFrom { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        string AccountIdUpTo { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        bool IncludeSubAccountsInInterval { get; set; }
        [System.ComponentModel.Browsable(false)]
        string AccountGroupId { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        string AccountIdIntervals { get; set; }
        [System.ComponentModel.Browsable(false)]
        TExtendedBoolean Internal { get; set; }
        /// <summary>
        /// FinancialYearList and FinancialYearUniqueId are separate settings, and this contract
        /// does not rank one above the other; the same holds for PeriodList and PeriodUniqueId.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IFinancialYearList FinancialYearList { get; set; }
        [System.ComponentModel.Browsable(false)]
        int FinancialYearUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        IPeriodList PeriodList { get; set; }
        [System.ComponentModel.Browsable(false)]
        int PeriodUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        TAccountSortOrder SortOrder { get; set; }
        [System.ComponentModel.Browsable(false)]
        TSortDirection SortDirection { get; set; }
        [System.ComponentModel.Browsable(false)]
        TAccountTypes ExcludeAccountTypes { get; set; }
    }
}
