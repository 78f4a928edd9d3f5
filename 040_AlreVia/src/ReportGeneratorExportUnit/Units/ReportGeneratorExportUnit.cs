/*
 * The static constructor runs an empty initialization routine on first use, and a nested holder
 * declares static fields of TAppHasSpecialExport and TExportMethod.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AlreVia.Units;
using ReportTypesUnit.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace ReportGeneratorExportUnit.Units;

public sealed class ReportGeneratorExportUnit
{
  static ReportGeneratorExportUnit()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TAppHasSpecialExport TAppHasSpecialExport;
    private static TExportMethod TExportMethod;
  }

  
}
