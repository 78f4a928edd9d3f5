/*
 * Contract for a list of accounting object types read by position through the AccountingObjectType
 * indexer, with Count giving the number of items.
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
    [Guid("71E395E1-6DA1-4FB5-9E75-2DED42760A30")]
    public partial interface IAccountingObjectTypeList
    {
        [System.Runtime.CompilerServices.IndexerName("AccountingObjectType")]
        [System.ComponentModel.Browsable(false)]
        IAccountingObjectType this[int AIndex] { get; }
        [System.ComponentModel.Browsable(false)]
        int Count { get; }
    }
}
