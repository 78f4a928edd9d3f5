using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;


namespace ExternalDocumentSnapshotXml
{
    #region Interface
    #region XML types
    /// <summary>
    /// <para>Represents XML type
    /// <c>ExternalDocumentSnapshot::childlist</c> from schema
    /// <c>ExternalDocumentSnapshotXml</c></para>
    /// </summary>
    [Guid("518476EB-05FF-4260-9E60-A5EEBBF80F86")]
    [TUnitName("ExternalDocumentSnapshotXml")]
    public interface IXMLChildlistType : IXMLNodeCollection, IXMLNode
    {
        // Property Accessors
        [System.ComponentModel.Browsable(false)]
        IXMLItemType this[int Index] { get; /* indexed property */ }

        // Methods & Properties
        IXMLItemType Add();
        /// <summary>
        /// Creates a new item node at the given position in the child list, shifting any later
        /// items up by one.
        /// </summary>
        IXMLItemType Insert(int Index);
    }

    /// <summary>
    /// <para>Represents XML type <c>ED_SnapshotType</c> from schema
    /// <c>ExternalDocumentSnapshotXml</c></para>
    /// </summary>
    [Guid("44B791A3-1CE9-4F9E-B8A8-035EE36C9A40")]
    [TUnitName("ExternalDocumentSnapshotXml")]
    public interface IXMLED_SnapshotType : Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Holds the temporary folder recorded in the snapshot; the item entries below refer to
        /// files under it.
        /// </summary>
        [Browsable(false)]
        string TempPath { get; set; }

        /// <summary>
        /// Child list of item nodes, each naming one temporary file of the snapshot.
        /// </summary>
        [Browsable(false)]
        IXMLChildlistType Childlist { get; /* node */ }
    }

    /// <summary>
    /// <para>Represents XML type <c>item</c> from schema
    /// <c>ExternalDocumentSnapshotXml</c></para>
    /// </summary>
    [Guid("DCCBB05B-1049-4B62-93E7-5CB89B436C5D")]
    [TUnitName("ExternalDocumentSnapshotXml")]
    public interface IXMLItemType : Borland.Vcl.IXMLNode
    {
        /// <summary>
        /// Name of one temporary file; the leading underscore is part of the XML name and must stay
        /// so it matches the schema.
        /// </summary>
        [Browsable(false)]
        string _tempfile { get; set; }
    }
    #endregion
    #endregion
}
