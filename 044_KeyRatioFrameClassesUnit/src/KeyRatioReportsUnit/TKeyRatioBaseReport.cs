/*
 * Base report for key ratio output. It adds a shared number formatter plus fixed row spacings and
 * font codes for headlines and body text. The formatter is built in the constructor from the
 * caller's decimal limits and released in Destroy, which guards against running twice.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;


namespace KeyRatioReportsUnit
{
  [TUnitName("KeyRatioReportsUnit")]
  public class TKeyRatioBaseReport : AlreVia.TCyveviaReport {
    
    /// <summary>
    /// Owned by this report: it is created in the constructor and freed in Destroy.
    /// </summary>
    protected internal FormatListUnit.TFormatFloat FFormatData;

    
    protected internal static void NewRowSpaceHeadline(AlreVia.TCyveviaReport aTargetReport) {
      // Static, so the headline spacing of rsAsIs with 6 can be applied to any report passed in,
      // not only this one.
      aTargetReport.NewRow(ReportTypesUnit.TRowSpacing.rsAsIs, 6);
    }
    
    /// <summary>
    /// Returns a fixed font code string. The sibling helpers below return the codes for the other
    /// text levels.
    /// </summary>
    protected internal static string FontMainHeadline() {
      String Result;
      Result = "H2";
      return Result;
    }
    
    protected internal static string FontSubHeadline() {
      String Result;
      Result = "BL";
      return Result;
    }
    
    protected internal static string FontSmallHeadline() {
      String Result;
      Result = "BM";
      return Result;
    }
    
    protected internal static string FontText() {
      String Result;
      Result = "NM";
      return Result;
    }

    
    /// <summary>
    /// Paragraph gaps use rsSmall with 8, unlike the rsAsIs with 6 used before headlines.
    /// </summary>
    protected internal static void NewRowSpaceParagraph(AlreVia.TCyveviaReport aTargetReport) {
      aTargetReport.NewRow(ReportTypesUnit.TRowSpacing.rsSmall, 8);
    }

    
    public TKeyRatioBaseReport(
                    DataProviderInterfaceUnit.IDataProvider DataProvider, 
                    String ReportName, 
                    int MaxDec, 
                    int MinDec)
                    : 
                    base(DataProvider, ReportName) {
      // Zero display and thousand grouping are switched on and the default decimal separator is
      // used. MaxDec and MinDec are passed through unchanged.
      this.FFormatData = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.sz_Yes, CyveviaFormattingUnit.TShowThousandOptions.sto_Yes, "-", false, CyveviaFormattingUnit.TDecimalSeparator.ds_Default, MaxDec, MinDec, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
    }

    
    public override void Destroy() {
      // Disposed_ turns a second call into a no-op. The formatter is freed before the base
      // teardown, and the flag is set only after both steps.
      if (!this.Disposed_) {
        this.FFormatData.Free();
        base.Destroy();
        this.Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Runs the unit's class constructor so unit initialization happens before this class is used.
    /// </summary>
    static TKeyRatioBaseReport() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioReportsUnit.Units.KeyRatioReportsUnit).TypeHandle);
    }
  }
}
