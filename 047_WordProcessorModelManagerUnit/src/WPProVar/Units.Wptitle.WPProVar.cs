/*
 * Declares the byte-sized enumerations of the WPProVar unit: tab alignment kinds, text conversion
 * modes, a top or bottom page position, and a list of tag identifiers.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace WPProVar {
    #region Public Enumerations
    
    [TUnitName("WPProVar")]
    public enum TAlignTab : byte {atLeft, atRight, atDecimal, atCenter};
    
    [TUnitName("WPProVar")]
    public enum TConversionMode : byte {fcttParagraphs, fcttTabs, fcttDotComa, fcttOther};
    
    [TUnitName("WPProVar")]
    public enum TPagePos : byte {ppTop, ppBottom};
    
    /// <summary>
    /// Members take consecutive values from 0 (TgDisplayPos) to 50 (TgNewFieldRec4), so the list
    /// fits in a byte; inserting a member anywhere but the end shifts the number of every member
    /// after it.
    /// </summary>
    [TUnitName("WPProVar")]
    public enum TTagIDs : byte {
        TgDisplayPos,
        TgVUXPos,
        TgPrinter,
        TgBufLen,
        TgBuffer,
        TgTopM,
        TgBottomM,
        TgRightM,
        TgLeftM,
        TgParLM,
        TgParRM,
        TgFont,
        TgTitle,
        TgFrames,
        TgPageNum,
        TgTextLogo,
        TgGraphLogo,
        TgMargins,
        TgImpFile,
        TgImpDir,
        TgImpMode,
        TgExpFile,
        TgExpDir,
        TgExpFormat,
        TgFind,
        TgFindReplace,
        TgTabCount,
        TgTabRec,
        TgRecNeeded,
        TgNestLevel,
        TgNumOfMult,
        TgNumOfHid,
        TgSectRec,
        TgArrCount,
        TgFieldRec,
        TgObjEnd,
        TgNewFieldRec,
        TgNewSectRec,
        TgNPBRcm,
        TgSectionTyp,
        TgSectionId,
        TgCondition,
        TgAction,
        TgReaction,
        TgMultForm,
        TgEndlPgId,
        TgEndlFldNo,
        TgNewFieldRec2,
        TgEmptyRec,
        TgNewFieldRec3,
        TgNewFieldRec4
        };
    #endregion Public Enumerations
}
