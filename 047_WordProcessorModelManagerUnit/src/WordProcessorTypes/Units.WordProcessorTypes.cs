/*
 * Declares shared word processor enums and the field selection callback; each enum is byte-based
 * with members numbered from 0 in declaration order, so reordering them changes their stored
 * numbers.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace WordProcessorTypes {    
    #region Public Types

    [TUnitName("WordProcessorTypes")]
    public enum THighEditUsage : byte {heuNone, heuLoadDLL, heuUseView};

    [TUnitName("WordProcessorTypes")]
    public delegate /*Function*/int TSelectFieldCallback(object Settings);

    [TUnitName("WordProcessorTypes")]
    public enum TWPDocumentKind : byte {dkNormal, dkFEDocument, dkQFDocument, dkDCDocument, dkDGDocument, dkOODocument};

    [TUnitName("WordProcessorTypes")]
    public enum TWordProcessorViewCommand : byte {wpvcFieldValuesUpdated, wpvcInsertText, wpvcSave};
    #endregion Public Types
}
