/*
 * Contract for a counted list of accounting object balances, read by position or found by account,
 * accounting object and financial year unique ids together.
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
    [Guid("303E2280-35C0-49DE-8F16-E68DA8DFEE9A")]
    public partial interface IAccountingObjectBalanceList
    {
        /// <summary>
        /// Index is a position in the list, not a unique id.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Balance")]
        [System.ComponentModel.Browsable(false)]
        IAccountingObjectBalance this[int Index] { get; }
        IAccountingObjectBalance GetFinancialYearBalance(int AccountUniqueId, int AccountingObjectUniqueId, int FinancialYearUniqueId);
        [System.ComponentModel.Browsable(false)]
        int Count { get; }
    }
}
