/*
 * Declares byte-backed enums for document commands and kinds, delegate signatures for change and
 * observer notifications, and an internal struct wrapping one XML node; the observer signature
 * pairs a command with an untyped payload.
 */
using System;
using System.Resources;
using Borland.Vcl.StdCtrls;

using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;

namespace ExternalDocumentUnit
{
    #region Interface
    // Public declarations
    [TUnitName("ExternalDocumentUnit")]
    public enum TExternalDocumentCommand : byte
    {
        /// <summary>
        /// Values count from zero in declaration order: edNewDocument is 0 and edModifyDocument is
        /// 2.
        /// </summary>
        edNewDocument,
        edDeleteDocument,
        edModifyDocument
    }

    // Public declarations
    [TUnitName("ExternalDocumentUnit")]
    public enum TExternalDocumentType : byte
    {
        /// <summary>
        /// edtNone is 0, the value an uninitialized field of this type holds.
        /// </summary>
        edtNone,
        edtEmbedded,
        edtLinkToFile,
        edtUrl
    }

    // Public declarations
    [TUnitName("ExternalDocumentUnit")]
    public delegate void TOnAnythingChanged(bool aAnythingChanged);

    // Public declarations
    [TUnitName("ExternalDocumentUnit")]
    public delegate void TExternalDocumentObserverEvent(TExternalDocumentCommand Command
        , Object Data);
    #endregion

    #region Implementation
    [StructLayout(LayoutKind.Auto)]
    internal struct EntryInfoType
    {
        public IXMLNode EntryElement;
    }
    #endregion
}
