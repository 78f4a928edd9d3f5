/*
 * Starts a long list of VCL units and report, printer, preview, PDF, export and word processor
 * unit classes, then manages the lifetime of the shared TReReport.FReport. The static constructor
 * hands Finalization to a System unit routine as a _FinalizeHandler and only then calls
 * Initialization, which clears FReport. Finalization releases whatever FReport holds through
 * FreeAndNil. FReport is the only state the two routines share.
 */
namespace ReReportUnit.Units
{
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Controls;
  using Borland.Vcl.Forms;
  using Borland.Vcl.Dialogs;
  using Borland.Vcl.SysUtils;
  using Borland.Vcl.Graphics;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Contnrs;


  public sealed class ReReportUnit
  {
    static ReReportUnit()
    {
      // Each call finishes that type's static constructor before the next starts, so a unit listed
      // later finds every earlier one already started; reordering these lines changes that
      // guarantee.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit.Units.FormLayoutUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrinterSettingsUnit.Units.PrinterSettingsUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayoutUnit.Units.PageLayoutUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewPanelUnit.Units.ReportPreviewPanelUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PdfExportSettingsUnit.Units.PdfExportSettingsUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PreviewGeneratorUnit.Units.PreviewGeneratorUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PdfGeneratorUnit.Units.PdfGeneratorUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExportAsRtfUnit.Units.ExportAsRtfUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExportToExcelUnit.Units.ExportToExcelUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExportToWordUnit.Units.ExportToWordUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExportToFile_TabSeparated_Unit.Units.ExportToFile_TabSeparated_Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExportToClipboard_TabSeparated_Unit.Units.ExportToClipboard_TabSeparated_Unit).TypeHandle);
      // SysUtils is forced late in the list, after the export units, even though those units may
      // already have started it themselves.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpReportUnit.Units.WpReportUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LogNetUnit.Units.LogNetUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrinterSettingsDialogUnit.Units.PrinterSettingsDialogUnit).TypeHandle);
      // ReportGeneratorExportUnit is the last dependency; the cleanup hand-off and Initialization
      // below happen only after every unit above has started.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorExportUnit.Units.ReportGeneratorExportUnit).TypeHandle);
      // Wraps Finalization in a _FinalizeHandler delegate and passes it to a System unit routine
      // before Initialization runs.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      // Initialization runs last, after every dependency, and only sets FReport to null.
      Initialization();
}
    /// <summary>
    /// FReport goes into an Object local because FreeAndNil takes its argument by ref as Object,
    /// and a C# ref argument must match the parameter type exactly. FreeAndNil frees the object and
    /// clears the local, and the write-back through as then leaves FReport null.
    /// </summary>
    public static void Finalization()
    {
      System.Object tempObject1 = TReReport.FReport;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempObject1);
      // Without this write-back, FReport would still reference the freed object after Finalization
      // returns.
      TReReport.FReport = tempObject1 as TReReport;
    }

    /// <summary>
    /// Called from the static constructor after the finalization handler has been passed on. It
    /// only clears the reference and frees nothing, so calling it while a report is assigned would
    /// lose that object without releasing it.
    /// </summary>
    public static void Initialization()
    {
      TReReport.FReport = null;
    }
  }
}
