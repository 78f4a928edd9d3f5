/*
 * Contract for an accounting object's balance for one account in one financial year: all its
 * identifying keys are read-only, and only the Opening amount, a Currency, can be changed.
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
    [Guid("FD596677-659E-427E-BA61-9F5E9FC6D5B2")]
    public partial interface IAccountingObjectBalance : IExtendedTableInfo
    {
        [System.ComponentModel.Browsable(false)]
        int UniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        int FinancialYearUniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        int AccountUniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        int AccountingObjectUniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        Currency Opening { get; set; }
    }

}
