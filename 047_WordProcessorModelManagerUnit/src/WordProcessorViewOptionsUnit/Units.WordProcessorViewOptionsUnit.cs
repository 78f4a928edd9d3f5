/*
 * Declares the view options callback signatures and the bookmark hide actions, both as a single
 * enum and as a flags set.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace WordProcessorViewOptionsUnit {    
    #region Public Types
    /// <summary>
    /// Reports the cursor position as current page, total page count, row and column.
    /// </summary>
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TCursorPosUpdated(/*const*/int CurrentPage, /*const*/int TotalNrOfPage, /*const*/int CurrentRow, /*const*/int CurrentColumn);
    
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TGetPDFResolution(ref int aResolution);
    
    /// <summary>
    /// The handler can write a device context handle into the ref parameter for the caller to use.
    /// </summary>
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TGetPrintDC([THandle] ref IntPtr aHandle);
    
    [TUnitName("WordProcessorViewOptionsUnit")]
    public enum THideBookmarkAction : byte {
        hbmaAll, 
        hbmaPageBreak, 
        hbmaAddEmptyLine, 
        hbmaRemoveEmptyLine, 
        hbmaRestoreFromTemplate, 
        hbmaSetPageMargins
    };
    
    /// <summary>
    /// Each flag is 1 shifted left by the matching THideBookmarkAction ordinal, e.g. hbmaPageBreak
    /// (1) is 2 and hbmaSetPageMargins (5) is 32, so PageBreak plus SetPageMargins gives 34; the
    /// six bits fit in the byte.
    /// </summary>
    [Serializable]
    [TUnitName("WordProcessorViewOptionsUnit")]
    [TSetElementType(typeof(THideBookmarkAction))]
    [Flags]
    public enum THideBookmarkActions : byte {hbmaAll = 1, hbmaPageBreak = 2, hbmaAddEmptyLine = 4, hbmaRemoveEmptyLine = 8, hbmaRestoreFromTemplate = 16, hbmaSetPageMargins = 32};
    
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TIsPdfExport(ref bool aIsPdfExport);
    
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TSaveTemplateEvent(/*const*/object aModel);
    
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TSetAbortDlg(/*const*/string aText);
    
    [TUnitName("WordProcessorViewOptionsUnit")]
    public delegate /*procedure*/void TStopPrint(ref bool aStop);
    #endregion Public Types
}
