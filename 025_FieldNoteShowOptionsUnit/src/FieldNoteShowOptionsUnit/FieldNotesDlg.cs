/*
 * Declares the shared field-note types and contains no behaviour. IFieldNote is a note holding a
 * double value that can stream, copy, empty and print itself. IFieldNotesProvider adds its note
 * lists to a list of lists. The rest are byte-sized enums and event delegates used for printing
 * and field updates.
 */
namespace FieldNoteShowOptionsUnit
{
    using Borland.Delphi;

    /// <summary>
    /// Byte-backed with default numbering, so fnkText is 0 and fnkNumeric is 1.
    /// </summary>
    [TUnitName("FieldNoteShowOptionsUnit")]
    public enum TFieldNoteKind : byte
    {
        fnkText,
        fnkNumeric
    }
}
namespace FieldNoteUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    using FieldNotesTypes;
    using CyveviaSystemUtils.Units;
    using FieldNoteListUnit.Units;
    
    [System.Runtime.InteropServices.GuidAttribute("311B27A1-ED82-4FA0-AE3A-6EF37EBF44A0")]
    [TUnitName("FieldNoteUnit")]
    public partial interface IFieldNote
    {
        void SetFieldValue(double Value);
        double GetFieldValue();
        object GetInstance();
        void SetOwner(object aOwner);
        void WriteToStream(TStream Stream);
        void ReadFromStream(TStream Stream);
        /// <summary>
        /// Assign copies Source into this existing note, while Clone returns a new IFieldNote.
        /// </summary>
        void Assign(IFieldNote Source);
        IFieldNote Clone();
        bool IsEmpty();
        void Empty();
        void NewYear();
        void AddItem(TFieldNoteItem aItem);
        void ClearItems();
        /// <summary>
        /// The caller supplies both the printing routine and the header callback, and
        /// TPrintFieldNote takes that same callback type as its PrintHeader argument.
        /// </summary>
        void Show(TPrintFieldNote aPrintFieldNote, TPrintFieldNoteHeader aOnPrintFieldNoteHeader);
    }

    [TUnitName("FieldNoteUnit")]
    public delegate void TPrintFieldNote(IFieldNote FieldNote, bool DoPreview, bool CallInitPrint, int NoOfPrintOuts, TPrintFieldNoteHeader PrintHeader);
}
namespace FieldNotesProviderUnit
{
    using Borland.Delphi;
    using FieldNoteListListUnit;
    
    [System.Runtime.InteropServices.GuidAttribute("74D53B47-647F-4D1C-83F2-623D7A70D3DF")]
    [TUnitName("FieldNotesProviderUnit")]
    public interface IFieldNotesProvider
    {
        void AppendFieldNoteLists(TFieldNoteListList aList);
    }
}
namespace FieldNotesTypes
{
    using Borland.Delphi;
    using Borland.Vcl;
    
    /// <summary>
    /// Default numbering gives ttTransfer 0, ttAlwaysAsk 1 and ttNeverTransfer 2.
    /// </summary>
    [TUnitName("FieldNotesTypes")]
    public enum TTransferType : byte
    {
        ttTransfer,
        ttAlwaysAsk,
        ttNeverTransfer
    }

    [TUnitName("FieldNotesTypes")]
    public delegate void TFieldNoteUpdateFieldEvent(object sender, int Tag, string FormId, int Instance, int PageIndex, uint FieldNo);

    [TUnitName("FieldNotesTypes")]
    public delegate void TPrintFieldNoteHeader(object aPrnPage, int aPage);
}
