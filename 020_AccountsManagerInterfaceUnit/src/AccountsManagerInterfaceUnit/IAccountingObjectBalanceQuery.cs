/*
 * Settings for selecting accounting object balances by account and accounting object unique ids
 * and by financial year, given as a list or as one unique id, plus SQL text that selects extended
 * fields.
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
    [Guid("CE3F4BDA-7D01-47AC-AA7D-94BCA7B8819F")]
    public partial interface IAccountingObjectBalanceQuery
    {
        [System.ComponentModel.Browsable(false)]
        int AccountUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        int AccountingObjectUniqueId { get; set; }
        /// <summary>
        /// FinancialYearList and FinancialYearUniqueId are separate settings, and nothing here
        /// ranks one above the other.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IFinancialYearList FinancialYearList { get; set; }
        [System.ComponentModel.Browsable(false)]
        int FinancialYearUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        string ExtendedFieldsSelectionSQL { get; [param: In] set; }
    }
}
