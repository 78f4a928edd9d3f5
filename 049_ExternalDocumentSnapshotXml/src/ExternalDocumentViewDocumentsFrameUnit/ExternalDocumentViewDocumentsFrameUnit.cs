/*
 * Declares the choices for which document-type icons to show and an internal struct carrying one
 * flag for a document search.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace ExternalDocumentViewDocumentsFrameUnit
{
    #region Interface
    #region Types
    [TUnitName("ExternalDocumentViewDocumentsFrameUnit")]
    public enum TShowDocumentTypeIcons : byte
    {
        diNone,
        diAll,
        diAllLinks,
        diBrokenLinks,
        diEmbedded
    }
    #endregion //Types
    #endregion

    #region Implementation
    [StructLayout(LayoutKind.Auto)]
    internal struct FindDocumentState
    {
        /// <summary>
        /// Starts as false when the struct is default-initialized.
        /// </summary>
        public bool FoundDocument;
    }
    #endregion
}
