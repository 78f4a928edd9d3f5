/*
 * Declares the numeric limits and defaults of the preview panel unit. On first use it runs the
 * class constructors of the listed units, ReportPreviewFormUnit, ReportGeneratorExportFormUnit and
 * PreviewGeneratorUnit among them, and then the empty InitializeUnit. The scale constants give a
 * range of 10 to 200 with 100 as the normal value. UnitTypes names the zoom, scroll and
 * boundary-jump types, the print, export and report-navigation event types, TPreviewInfo and
 * TPreviewPanel.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportGeneratorManagerUnit.Units;
using CYVEVIASettingsUnit.Units;
using ReportTypesUnit.Units;
using RenderOptionsUnit.Units;
using PreviewGeneratorUnit.Units;
namespace ReportPreviewPanelUnit.Units
{
public sealed class ReportPreviewPanelUnit {
  /// <summary>
  /// cPrevView3D and cFrameWidth are double constants; cFrameWidth, at 0.25, is half of
  /// cPrevView3D.
  /// </summary>
  public const double cPrevView3D = 0.5;
  public const double cFrameWidth = 0.25;
  /// <summary>
  /// The three scale constants are bytes, so none can go past 255 without changing its type.
  /// cNormalScale, 100, lies inside the 10 to 200 range they span.
  /// </summary>
  public const byte cMinScale = 10;
  public const byte cNormalScale = 100;
  public const byte cMaxScale = 200;
  /// <summary>
  /// Declared sbyte because byte cannot hold -1. Since -1 lies below cMinScale, it never equals a
  /// scale in the 10 to 200 range.
  /// </summary>
  public const sbyte cUndefinedScale = - 1;
  /// <summary>
  /// A divisor by name, so it must not be set to 0.
  /// </summary>
  public const byte cScrollStepDivisor = 4;
  /// <summary>
  /// Has the same value, -1, as cUndefinedScale, so a comparison against either constant matches
  /// both.
  /// </summary>
  public const sbyte cDefaultPreviewSetting = - 1;
  public const byte cDefaultReducePreviewSizePixels = 30;
  /// <summary>
  /// The two form units are named by full namespace because no using directive covers them. Their
  /// class constructors run before InitializeUnit like the rest.
  /// </summary>
  static ReportPreviewPanelUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewPanelUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewFormUnit.Units.ReportPreviewFormUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorExportFormUnit.Units.ReportGeneratorExportFormUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PreviewGeneratorUnit.Units.PreviewGeneratorUnit).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Empty; the constants above are compile-time values and need no setup.
  /// </summary>
  public static void InitializeUnit() {}
  
  /// <summary>
  /// Names nine types as field types, one field each. Inside this class each field name shadows the
  /// type of the same name.
  /// </summary>
  private sealed class UnitTypes {
    private TZoomState TZoomState;
    private TScrollState TScrollState;
    private TBoundaryJumpMode TBoundaryJumpMode;
    private TPreviewPrintEvent TPreviewPrintEvent;
    private TPreviewExportEvent TPreviewExportEvent;
    private TPreviewPreviousReportEvent TPreviewPreviousReportEvent;
    private TPreviewNextReportEvent TPreviewNextReportEvent;
    private TPreviewInfo TPreviewInfo;
    private TPreviewPanel TPreviewPanel;
  }
}
}
