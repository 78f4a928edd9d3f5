/*
 * Typed view of a chart-of-accounts XML document. A structuredinfo node has a caption, a metadata
 * node and a table node. The table holds a column definition list and a data list of rows. Each
 * interface extends the VCL XML node or node-collection interface and adds typed properties, so
 * callers work with named values instead of raw nodes. The collection interfaces redeclare the
 * indexer, Add and Insert with the new modifier so that items come back as column or row nodes.
 * Each TXML class joins one of these interfaces to the matching VCL node base class.
 */
namespace SiChartOfAccountsXml
{
/// <summary>
/// The Guid attribute gives the interface a fixed identity. Every interface here has its own, so
/// keep it unchanged when members are edited.
/// </summary>
[System.Runtime.InteropServices.Guid("D8F0A3A5-D851-402B-B37E-BE5A9FE89833")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLColumnType : Borland.Vcl.IXMLNode
{
/// <summary>
/// Browsable(false) keeps the property out of design-time property grids. Every property in this
/// file carries it.
/// </summary>
[System.ComponentModel.Browsable(false)]
System.String Name
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Caption
{
get;
set;
}
/// <summary>
/// Visible, Align, Calculated and Sort are strings, not booleans or enums, so callers get text and
/// must interpret it themselves.
/// </summary>
[System.ComponentModel.Browsable(false)]
System.String Visible
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Align
{
get;
set;
}
/// <summary>
/// Width is the only integer among the column properties.
/// </summary>
[System.ComponentModel.Browsable(false)]
System.Int32 Width
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Datatype
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Calculated
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Expression
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Format
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Sort
{
get;
set;
}
}

[System.Runtime.InteropServices.Guid("7F445E50-85DE-45D4-8572-F0B362039B6C")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLColumndefType : Borland.Vcl.IXMLNodeCollection
{
[System.ComponentModel.Browsable(false)]
System.String Widthunit
{
get;
set;
}

/// <summary>
/// IndexerName exposes this indexer under the name Column. The new modifier hides the base
/// collection's indexer so that index access returns IXMLColumnType.
/// </summary>
[System.Runtime.CompilerServices.IndexerName("Column")]
[System.ComponentModel.Browsable(false)]
new IXMLColumnType this[System.Int32 Index]
{
get;
}

/// <summary>
/// Add and Insert return the created item typed as a column node instead of a plain node.
/// </summary>
new IXMLColumnType Add();
new IXMLColumnType Insert(System.Int32 Index);
}

[System.Runtime.InteropServices.Guid("5D77EB78-EF4D-4527-A1E9-BD38D5B028EA")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLMetadataType : Borland.Vcl.IXMLNode
{
[System.ComponentModel.Browsable(false)]
System.String Type_
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.Int32 Srufile
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Guid
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String BasedOnGuid
{
get;
set;
}
/// <summary>
/// HideFile is the only Boolean property in the file. The other flag-like values are strings.
/// </summary>
[System.ComponentModel.Browsable(false)]
System.Boolean HideFile
{
get;
set;
}
}

[System.Runtime.InteropServices.Guid("9F7C097F-9FEF-44A5-95F3-059CF66DFF63")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLStructuredinfoType : Borland.Vcl.IXMLNode
{
[System.ComponentModel.Browsable(false)]
System.String Caption
{
get;
set;
}
/// <summary>
/// Metadata and Table have getters only. Callers change the child node through its own properties
/// and cannot replace it here.
/// </summary>
[System.ComponentModel.Browsable(false)]
IXMLMetadataType Metadata
{
get;
}
[System.ComponentModel.Browsable(false)]
IXMLTableType Table
{
get;
}
}

[System.Runtime.InteropServices.Guid("A6D510AD-6BF9-42D7-BBE3-2B340E72B1FC")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLTableType : Borland.Vcl.IXMLNode
{
[System.ComponentModel.Browsable(false)]
IXMLColumndefType Columndef
{
get;
}
[System.ComponentModel.Browsable(false)]
IXMLTabledataType Tabledata
{
get;
}
}

[System.Runtime.InteropServices.Guid("C88A12BA-B991-420C-AE25-DF02A631BCFE")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLTabledataType : Borland.Vcl.IXMLNodeCollection
{
/// <summary>
/// IndexerName exposes this indexer under the name Row. The new modifier makes index access return
/// IXMLRowType instead of a plain node.
/// </summary>
[System.Runtime.CompilerServices.IndexerName("Row")]
[System.ComponentModel.Browsable(false)]
new IXMLRowType this[System.Int32 Index]
{
get;
}

/// <summary>
/// Add and Insert return the created item typed as a row node.
/// </summary>
new IXMLRowType Add();
new IXMLRowType Insert(System.Int32 Index);
}

[System.Runtime.InteropServices.Guid("ABBC3512-572D-4505-8D21-2A815FB5B2F1")]
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public interface IXMLRowType : Borland.Vcl.IXMLNode
{
[System.ComponentModel.Browsable(false)]
System.String Account
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.String Accountname
{
get;
set;
}
/// <summary>
/// Sru1 and Sru2 are integers, while Account and Accountname are strings.
/// </summary>
[System.ComponentModel.Browsable(false)]
System.Int32 Sru1
{
get;
set;
}
[System.ComponentModel.Browsable(false)]
System.Int32 Sru2
{
get;
set;
}
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLStructuredinfoType : Borland.Vcl.TXMLNode, IXMLStructuredinfoType
{
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLMetadataType : Borland.Vcl.TXMLNode, IXMLMetadataType
{
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLTableType : Borland.Vcl.TXMLNode, IXMLTableType
{
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLColumndefType : Borland.Vcl.TXMLNodeCollection, IXMLColumndefType
{
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLColumnType : Borland.Vcl.TXMLNode, IXMLColumnType
{
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLTabledataType : Borland.Vcl.TXMLNodeCollection, IXMLTabledataType
{
}

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountsXml")]
public partial class TXMLRowType : Borland.Vcl.TXMLNode, IXMLRowType
{
}
}
