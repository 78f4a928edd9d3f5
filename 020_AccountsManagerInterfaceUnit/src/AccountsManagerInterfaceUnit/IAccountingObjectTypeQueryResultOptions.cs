/*
 * Result options for accounting object type queries, holding a ParentObjectType switch and a sort
 * order.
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
    [Guid("029613D9-0492-4D11-BB29-3816306A58A7")]
    public interface IAccountingObjectTypeQueryResultOptions 
    {
        /// <summary>
        /// Here ParentObjectType is a bool switch, unlike the IAccountingObjectType member of the
        /// same name, which returns the parent object.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        bool ParentObjectType { get; set; }
        [System.ComponentModel.Browsable(false)]
        TAccountingObjectTypeSortOrder SortOrder { get; set; }
    }

}
