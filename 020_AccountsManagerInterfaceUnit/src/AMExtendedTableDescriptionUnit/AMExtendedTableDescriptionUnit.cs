/*
 * Gives typed access to an XML document through DOM nodes. IXMLWkmepType.Tablelist leads to a
 * table list that carries Country and Dbversion values and holds table nodes. Other collections
 * hold table fields, each with a name, datatype, default value and SQL text, and index SQL
 * strings. Reading goes down through each collection's indexer, and Add and Insert create child
 * nodes in the same document.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;


#pragma warning disable CS0114

namespace AMExtendedTableDescriptionUnit
{
    [Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
    [Guid("0D6CEC43-5DC9-4E30-8956-56D13C3097CF")]
    public interface IXMLTable_fieldType : Borland.Vcl.IXMLNode
    {
        [System.ComponentModel.Browsable(false)]
        string Table_field_name { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Table_field_datatype { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Table_field_defaultvalue { get; set; }
        [System.ComponentModel.Browsable(false)]
        string Table_field_sql { get; set; }
    }

    [Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
    [Guid("FAF4CD52-F15B-4B28-9CF6-410815361403")]
    public interface IXMLTable_field_listType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// IndexerName makes other languages see this indexer under the name Table_field; Index is
        /// a position in the collection, not a field name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Table_field")]
        [System.ComponentModel.Browsable(false)]
        IXMLTable_fieldType this[int Index] { get; }
        IXMLTable_fieldType Add();
        /// <summary>
        /// Insert puts the new field node at position Index rather than appending it, so inserting
        /// at 0 into three fields moves the old first field to index 1.
        /// </summary>
        IXMLTable_fieldType Insert([System.Runtime.InteropServices.In] int Index);
    }

    [Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
    [Guid("6A54F245-C9CC-483D-AE79-26085DB25882")]
    public interface IXMLTable_indexesType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        [System.Runtime.CompilerServices.IndexerName("Table_index_sql")]
        [System.ComponentModel.Browsable(false)]
        string this[int Index] { get; }
        /// <summary>
        /// Index entries are plain text: Add and Insert take the SQL string and return the untyped
        /// node made for it, and the indexer returns the text itself.
        /// </summary>
        IXMLNode Add([System.Runtime.InteropServices.In] string Table_index_sql);
        IXMLNode Insert([System.Runtime.InteropServices.In] int Index, [System.Runtime.InteropServices.In] string Table_index_sql);
    }

    [Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
    [Guid("E09FEC3B-503E-4616-98AF-2D280329A96C")]
    public interface IXMLTablelistType : Borland.Vcl.IXMLNodeCollection, Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Country has no setter, so callers can only read it, while Dbversion can also be written.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        string Country { get; }
        [System.ComponentModel.Browsable(false)]
        string Dbversion { get; set; }
        [System.Runtime.CompilerServices.IndexerName("Table")]
        [System.ComponentModel.Browsable(false)]
        IXMLTableType this[int Index] { get; }
        IXMLTableType Add();
        IXMLTableType Insert([System.Runtime.InteropServices.In] int Index);
    }

    [Borland.Delphi.TUnitName("AMExtendedTableDescriptionUnit")]
    [Guid("14A944DB-0972-473A-99E3-76E85D815CA3")]
    public interface IXMLWkmepType : Borland.Vcl.IXMLNode
    {
        [System.ComponentModel.Browsable(false)]
        IXMLTablelistType Tablelist { get; }
    }

    
}
