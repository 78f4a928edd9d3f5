/*
 * Contract for one accounting object with extended table info: a read-only unique id, an editable
 * object id, name and type unique id, the resolved object type, and balances per financial year or
 * per period.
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
    [Guid("044D7C67-F6A8-4B49-AA7C-4702CBD45F18")]
    public partial interface IAccountingObject : IExtendedTableInfo
    {
        [System.ComponentModel.Browsable(false)]
        int UniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        string ObjectId { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        int AccountingObjectTypeUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        string ObjectName { get; [param: In] set; }
        /// <summary>
        /// Read-only, unlike AccountingObjectTypeUniqueId, which is the settable key for the type.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IAccountingObjectType ObjectType { get; }
        [System.Runtime.CompilerServices.IndexerName("FinancialYearBalance")]
        [System.ComponentModel.Browsable(false)]
        IBalance this[int FinancialYearUniqueId] { get; }
        IBalance GetPeriodBalance(int PeriodUniqueId);
    }
}
