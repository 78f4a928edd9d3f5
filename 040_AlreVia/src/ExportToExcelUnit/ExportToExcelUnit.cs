/*
 * Declares the enum that records which Excel generation is present, the interface an office
 * exporter implements, and an auto-layout struct holding one report.
 */
namespace ExportToExcelUnit
{
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReportTypesUnit;
    using ReportTypesUnit.Units;
    using ReportGeneratorExportUnit.Units;
    using ReportGeneratorExportUnit;
    using AlreVia;
    using AlreVia.Units;
    using CYVEVIAMessagesUnit.Units;
    using ReportGeneratorStrings.Units;
    using ScreenCursorStackUnit.Units;
    using WaitFormUnit.Units;
    using DelphiUnityUnit.Units;
    using SortedObjectListUnit.Units;
    #region Types

    /// <summary>
    /// The members take the implicit byte values 0, 1 and 2 in declaration order. Inserting a
    /// member before the last one would shift the values that have already been stored for the
    /// members after it.
    /// </summary>
    [TUnitName("ExportToExcelUnit")]
    public enum TExcelExists : byte // don't re-number, is written to reg
    {
        /// <summary>
        /// Value 0 is also what a zeroed or default TExcelExists field holds.
        /// </summary>
        eeExcelDoesNotExist,
        eeExcel95OrOlderExists,
        eeExcel97OrLaterExists,
    }

    /// <summary>
    /// The interface declares no properties or events. Callers reach an exporter only through these
    /// four calls.
    /// </summary>
    [TUnitName("ExportToExcelUnit")]
    public interface IOfficeExport
    {
        /// <summary>
        /// It takes the whole container and no page range or file name, so any choice of target
        /// file is left to the implementation.
        /// </summary>
        void SendAllPagesToExcelFile(IRendableReportContainer ReportContainer);

        void OpenRtfFile(string FileName);

        bool UseOldFunctionVersion();

        void ToggleUseOldFunctionVersion();
    }
    #endregion // Types

    /// <summary>
    /// Auto layout, like the structs in the RTF unit, so it is not meant for marshaling.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct aa
    {
        public TCyveviaReport CyveviaReport;
    }
}
