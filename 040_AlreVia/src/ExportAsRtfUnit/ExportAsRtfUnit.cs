/*
 * Declares the hook type an application can supply for exporting a report as RTF, plus two
 * auto-layout structs. One struct pairs a report with a stream, and the other holds only a report.
 */
namespace ExportAsRtfUnit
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
    #region Types

    /// <summary>
    /// The hook gets the container to render and the target file name, and it returns no value. The
    /// caller therefore receives no success flag from it.
    /// </summary>
    [TUnitName("ExportAsRtfUnit")]
    public delegate void TAppSpecialRtfExport(IRendableReportContainer ReportContainer, string FileName);
    #endregion // Types
    #region Static Variables

    /// <summary>
    /// LayoutKind.Auto lets the runtime order these fields as it likes, so the struct cannot be
    /// marshaled to unmanaged code by its layout.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct z
    {
        public TCyveviaReport CyveviaReport;
        public TStream Stream;
    }

    /// <summary>
    /// This is the same layout choice as the struct above, but without the stream field.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct w
    {
        public TCyveviaReport CyveviaReport;
    }
    #endregion // Static Variables
}
