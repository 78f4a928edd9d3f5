/*
 * Settings for selecting accounting object types by unique id, parent type unique id or object
 * type id text, with a sort order and direction for the results.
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
    public partial interface IAccountingObjectTypeQuery
    {
        [System.ComponentModel.Browsable(false)]
        int ObjectTypeUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        int ParentObjectTypeUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        string ObjectTypeId { get; [param: In] set; }
        /// <summary>
        /// Uses TAccountingObjectTypeSortOrder, which is a different type from the sort order in
        /// IAccountingObjectQuery.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        TAccountingObjectTypeSortOrder SortOrder { get; set; }
        [System.ComponentModel.Browsable(false)]
        TSortDirection SortDirection { get; set; }
    }

}
