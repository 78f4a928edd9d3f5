/*
 * Declares the enum that records the detected Word generation as a byte, and the hook type an
 * application can supply to take over Word export.
 */
namespace ExportToWordUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReportTypesUnit;
    using ReportTypesUnit.Units;
    using ReportGeneratorExportUnit.Units;
    using ReportGeneratorExportUnit;
    using CyveviaSystemUtils.Units;
    using AlreVia.Units;
    using CYVEVIAMessagesUnit.Units;
    using ReportGeneratorStrings.Units;
    using ScreenCursorStackUnit.Units;
    using WaitFormUnit.Units;
    using DelphiUnityUnit.Units;
    using ExportAsRtfUnit.Units;
    using ExportAsRtfUnit;
    using ExportToExcelUnit.Units;
    #region Types

    /// <summary>
    /// wvNone is 0, wv95OrOlder is 1 and wv97OrLater is 2. A stored byte outside 0 to 2 still casts
    /// to TWordVersion but matches no named member.
    /// </summary>
    [TUnitName("ExportToWordUnit")]
    public enum TWordVersion : byte // don't re-number, is written to reg
    {
        wvNone,
        wv95OrOlder,
        wv97OrLater,
    }

    /// <summary>
    /// Unlike the RTF hook, this one takes only the report container and no file name.
    /// </summary>
    [TUnitName("ExportToWordUnit")]
    public delegate void TAppSpecialWordExport(IRendableReportContainer ReportContainer);
    #endregion // Types
}
