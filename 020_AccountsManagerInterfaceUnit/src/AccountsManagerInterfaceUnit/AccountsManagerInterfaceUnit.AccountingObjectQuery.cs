/*
 * Two contracts for fetching accounting objects. The query carries filter keys: the object, ledger
 * entry and object type unique ids and an object id text. It also holds a sort order and direction
 * and a switch for fetching object types too. The result options hold a LedgerEntries switch and
 * their own sort order.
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
    [Guid("9CC07318-7AFA-476F-8B0A-CB72A92CD7C3")]
    public partial interface IAccountingObjectQuery
    {
        [System.ComponentModel.Browsable(false)]
        int AccountingObjectUniqueId { get; set; }
        /// <summary>
        /// [param: In] marks the setter's value parameter as input-only for interop marshalling.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        string ObjectId { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        int LedgerEntryUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        int AccountingObjectTypeUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        TAccountingObjectSortOrder SortOrder { get; set; }
        [System.ComponentModel.Browsable(false)]
        TSortDirection SortDirection { get; set; }
        [System.ComponentModel.Browsable(false)]
        bool FetchAccountingObjectTypes { get; [param: In] set; }
    }

    [Borland.Delphi.TUnitName("AccountsManagerInterfaceUnit")]
    [Guid("029613D9-0492-4D11-BB29-3816306A58A7")]
    public interface IAccountingObjectQueryResultOptions
    {
        [System.ComponentModel.Browsable(false)]
        bool LedgerEntries { get; set; }
        [System.ComponentModel.Browsable(false)]
        TAccountingObjectSortOrder SortOrder { get; set; }
    }
}
