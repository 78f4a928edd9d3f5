/*
 * Describes typed views over an XML history document: a root with a node list, a version list, a
 * group list and a NodeDeletedUpdated flag. Each list is an IXMLNodeCollection with a typed
 * indexer, Add, which appends and returns a new item, and Insert, which places a new item at a
 * given index. Items carry string identifiers and boolean flags through get/set properties. Every
 * property is marked Browsable(false), so designer property grids hide it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;

namespace DgdHistoryXml
{
    [TUnitName("DgdHistoryXml")]
    [Guid("C1916646-C18F-42F6-8748-B3B19C55933E")]
    public interface IXMLGroupItemType : IXMLNode
    {
        [Browsable(false)]
        string Id { get; set; }
        [Browsable(false)]
        string Name { get; set; }
        [Browsable(false)]
        string Descriptionheader { get; set; }
        [Browsable(false)]
        string Description { get; set; }
    }

    [TUnitName("DgdHistoryXml")]
    [Guid("ED3ABCA5-2A34-4D95-B43D-1120673184AE")]
    public interface IXMLGroupListType : IXMLNodeCollection
    {
        /// <summary>
        /// IndexerName gives the indexer the property name Groupitem for languages that see it as a
        /// named property; C# callers still write list[i].
        /// </summary>
        [IndexerName("Groupitem")]
        [Browsable(false)]
        IXMLGroupItemType this[int Index] { get; }

        IXMLGroupItemType Add();
        IXMLGroupItemType Insert([In] int Index);
    }

    [TUnitName("DgdHistoryXml")]
    [Guid("A0013F1E-882F-4051-88F8-F3F30BE21592")]
    public interface IXMLHistoryDataType : IXMLNode
    {
        [Browsable(false)]
        IXMLNodeListType Nodelist { get; }
        [Browsable(false)]
        IXMLVersionListType Versionlist { get; }
        [Browsable(false)]
        IXMLGroupListType Grouplist { get; }
        [Browsable(false)]
        bool NodeDeletedUpdated { get; set; }
    }

    [TUnitName("DgdHistoryXml")]
    [Guid("5B8AE30A-5C50-468E-84A6-1AA1A94F0531")]
    public interface IXMLNodeItemType : IXMLNode
    {
        [Browsable(false)]
        bool Deleted { get; set; }
        [Browsable(false)]
        string Id { get; set; }
        [Browsable(false)]
        string ParentId { get; set; }
    }

    [TUnitName("DgdHistoryXml")]
    [Guid("3B61245F-2B1E-42DE-A97B-AC6661DAD956")]
    public interface IXMLNodeListType : IXMLNodeCollection
    {
        [IndexerName("Nodeitem")]
        [Browsable(false)]
        IXMLNodeItemType this[int Index] { get; }

        IXMLNodeItemType Add();
        IXMLNodeItemType Insert([In] int Index);
    }

    [TUnitName("DgdHistoryXml")]
    [Guid("B924D0D7-7C9A-41D8-B4FC-A23DCAA22F88")]
    public interface IXMLVersionItemType : IXMLNode
    {
        [Browsable(false)]
        bool SilentUpdate { get; set; }
        [Browsable(false)]
        bool IgnoreUpdate { get; set; }
        /// <summary>
        /// Nodeid and Groupid are plain strings, and these interfaces do not require them to match
        /// the Id of a node item or group item.
        /// </summary>
        [Browsable(false)]
        string Nodeid { get; set; }
        /// <summary>
        /// Version and AppVersion are strings, so any ordering or comparison of versions is left to
        /// the code that reads them.
        /// </summary>
        [Browsable(false)]
        string Version { get; set; }
        [Browsable(false)]
        bool Deleted { get; set; }
        [Browsable(false)]
        string Groupid { get; set; }
        [Browsable(false)]
        string Descriptionheader { get; set; }
        [Browsable(false)]
        string Description { get; set; }
        [Browsable(false)]
        bool UpdateRowSelection { get; set; }
        [Browsable(false)]
        string AppVersion { get; set; }
        [Browsable(false)]
        bool ParentChanged { get; set; }
    }

    [TUnitName("DgdHistoryXml")]
    [Guid("67D38569-B881-4752-84C5-1EB9E73EBCC4")]
    public interface IXMLVersionListType : IXMLNodeCollection
    {
        [IndexerName("Versionitem")]
        [Browsable(false)]
        IXMLVersionItemType this[int Index] { get; }

        IXMLVersionItemType Add();
        IXMLVersionItemType Insert([In] int Index);
    }
}
