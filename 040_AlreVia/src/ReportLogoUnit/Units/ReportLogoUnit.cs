/*
 * Sets the static defaults for the report logo when the class is first used. The logo is a file
 * named LOGO under the relative path ".", with a BMP extension at 300 dpi, aligned right in the
 * footer.
 */
using ReportTypesUnit;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace ReportLogoUnit.Units;

public sealed class ReportLogoUnit
{
  static ReportLogoUnit()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
    TReportLogo.FilePath = ".";
    TReportLogo.FileName = "LOGO";
    // The names mark these values as 300-dpi pixels, which would make 150 half an inch and 50 one
    // sixth of an inch.
    TReportLogo.YOffset300Dpi = 50;
    TReportLogo.UserHeight300Dpi = 150;
    TReportLogo.UserHeightType = TLogoHeightType.lhtMaximum;
    TReportLogo.PagePart = TPagePart.ppFooter;
    TReportLogo.Alignment = TTabAlignment.tabRight;
    TReportLogoBMPFile.FExtension = "BMP";
    TReportLogoBMPFile.DefaultDpi = 300;
  }

  private static class TypeReferences
  {
    private static TReportLogoFile TReportLogoFile;
    private static TLogoHeightType TLogoHeightType;
    private static TReportLogo TReportLogo;
    private static TReportLogoBMPFile TReportLogoBMPFile;
  }

  
}
