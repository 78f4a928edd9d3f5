/*
 * Interface for an XML node describing one table: a settable table name plus its field list and
 * index list, all hidden from property browsers.
 */
namespace AMExtendedTableDescriptionUnit
{
    using System;
    using AccountsManagerInterfaceUnit;
    using AMMiscellaneousRoutinesUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime.InteropServices;

    [Guid("884F64F5-0689-4C9E-86B8-73ACE4D5CF6F")]
    [Borland.Delphi.TUnitNameAttribute("AMExtendedTableDescriptionUnit")]
    public interface IXMLTableType : IXMLNode
    {
        [System.ComponentModel.Browsable(false)]
        string Tablename { get; set; }

        /// <summary>
        /// Read-only, so the field list is changed through the returned object, not replaced.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        IXMLTable_field_listType Table_field_list { get; }

        [System.ComponentModel.Browsable(false)]
        IXMLTable_indexesType Table_indexes { get; }
    }
}
