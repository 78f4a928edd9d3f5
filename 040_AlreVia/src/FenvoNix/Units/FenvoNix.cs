/*
 * The static constructor runs an empty initialization routine on first use, and a nested holder
 * declares static fields of the border types TBorderOnReport and TBorderOnReportSet.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using FrameTypesUnit.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace FenvoNix.Units;

public sealed class FenvoNix
{
  static FenvoNix()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TBorderOnReport TBorderOnReport;
    private static TBorderOnReportSet TBorderOnReportSet;
  }

  
}
