/*
 * Contract for one accounting object type with extended table info: a read-only unique id, an
 * editable id text and name, and a parent link kept both as a settable parent unique id and as a
 * read-only parent object.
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
    [Guid("C70517AA-8518-4CB9-82B0-F23216F4C584")]
    public partial interface IAccountingObjectType : IExtendedTableInfo
    {
        [System.ComponentModel.Browsable(false)]
        int UniqueId { get; }
        [System.ComponentModel.Browsable(false)]
        int ParentObjectTypeUniqueId { get; set; }
        [System.ComponentModel.Browsable(false)]
        IAccountingObjectType ParentObjectType { get; }
        [System.ComponentModel.Browsable(false)]
        string ObjectTypeId { get; [param: In] set; }
        [System.ComponentModel.Browsable(false)]
        string ObjectTypeName { get; [param: In] set; }
    }
}
