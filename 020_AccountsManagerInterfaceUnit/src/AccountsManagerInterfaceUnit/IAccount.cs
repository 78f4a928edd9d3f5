/*
 * Contract for one account with extended table info: a read-only unique id, an editable name, type
 * and Internal flag, and balances found per financial year or per period.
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
    [Guid("186DD0F5-D9F4-40BF-8842-1FD3D73A8884")]
    public partial interface IAccount : IExtendedTableInfo
    {
        [System.ComponentModel.Browsable(false)]
        int UniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        string AccountName { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        TAccountType AccountType { get; set; }
        [System.ComponentModel.Browsable(false)]
        bool Internal { get; set; }
        /// <summary>
        /// The int is a financial year unique id, not a position in a list.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("FinancialYearBalance")]
        [System.ComponentModel.Browsable(false)]
        IBalance this[int FinancialYearUniqueId] { get; }
        IBalance GetPeriodBalance(int PeriodUniqueId);
    }
}
