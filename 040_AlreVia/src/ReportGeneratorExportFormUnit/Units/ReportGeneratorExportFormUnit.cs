/*
 * The static constructor runs an empty initialization routine on first use, and a nested holder
 * declares static fields of TExportFilterObj and TExportReportForm.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportGeneratorExportUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportTypesUnit.Units;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;

namespace ReportGeneratorExportFormUnit.Units;

public sealed class ReportGeneratorExportFormUnit
{
  static ReportGeneratorExportFormUnit()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TExportFilterObj TExportFilterObj;
    private static TExportReportForm TExportReportForm;
  }

  
}
