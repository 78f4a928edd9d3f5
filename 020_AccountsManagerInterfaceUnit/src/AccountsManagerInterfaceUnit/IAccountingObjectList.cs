/*
 * Contract for a list of accounting objects read by position through the AccountingObject indexer,
 * with Count giving the number of items.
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
    [Guid("EF5FCB0E-C2E4-48D7-A297-5617CDAB9A7B")]
    public partial interface IAccountingObjectList
    {
        [System.Runtime.CompilerServices.IndexerName("AccountingObject")]
        [System.ComponentModel.Browsable(false)]
        IAccountingObject this[int AIndex] { get; }
        [System.ComponentModel.Browsable(false)]
        int Count { get; }
    }

}
