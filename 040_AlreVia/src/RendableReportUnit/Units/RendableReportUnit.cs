/*
 * Runs, on first use of the unit class, the class constructors of the listed units, and then the
 * empty InitializeUnit, so the unit adds no static state. FormLayoutUnit runs this class
 * constructor from its own, but this one does not list FormLayoutUnit, so no direct cycle passes
 * between the two.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportGeneratorManagerUnit.Units;
using DataProviderInterfaceUnit.Units;
using ReportTypesUnit.Units;
using PageSequenceListUnit.Units;
using ReportCommonUnit.Units;
using ReportGeneratorStrings.Units;
using RenderOptionsUnit.Units;
namespace RendableReportUnit.Units
{
/// <summary>
/// Class <c>RendableReportUnit</c> Implements TRendableReport
/// </summary>
public sealed class RendableReportUnit {
  /// <summary>
  /// PageSequenceListUnit and RenderOptionsUnit are initialized here. Any listed unit that
  /// FormLayoutUnit has already run returns at once, since each type initializer runs at most once.
  /// </summary>
  static RendableReportUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageSequenceListUnit.Units.PageSequenceListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Empty, so nothing here depends on whether FormLayoutUnit or this unit is touched first.
  /// </summary>
  public static void InitializeUnit() {}
  
  /// <summary>
  /// Names TRendableReport as a field type; inside this class the field name shadows the type.
  /// </summary>
  private sealed class UnitTypes {
    private TRendableReport TRendableReport;
  }
}
}
