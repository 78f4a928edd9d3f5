/*
 * Runs, when PageLayerUnit is first touched, the class constructors of the listed units,
 * FormLayoutUnit among them, and then its own InitializeUnit, which is empty. PageLayerUnit and
 * FormLayoutUnit each run the other's class constructor. BmpPageLayerUnit reaches FormLayoutUnit
 * only through this constructor, so the call order here decides when TFormLayout's lists exist for
 * it.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit.Units;
using ReportCommonUnit.Units;
using DataProviderInterfaceUnit.Units;
using ReportGeneratorStrings.Units;
using PageLayerFactoryInterface.Units;
using FormLayoutUnit.Units;
namespace PageLayerUnit.Units
{
public sealed partial class PageLayerUnit {
  /// <summary>
  /// If FormLayoutUnit's class constructor is already running on this thread, the request for it
  /// returns at once, and InitializeUnit here runs before TFormLayout's lists are created.
  /// Otherwise FormLayoutUnit finishes first, lists included.
  /// </summary>
  static PageLayerUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
    // This is the route by which BmpPageLayerUnit's class constructor gets FormLayoutUnit
    // initialized before its own InitializeUnit calls RegisterLayerFactory.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit.Units.FormLayoutUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Empty, so the cycle with FormLayoutUnit exposes no half-set state from this unit, whichever
  /// constructor starts first.
  /// </summary>
  public static void InitializeUnit() {}
  
  /// <summary>
  /// Names TPageLayer as a field type; inside this class the field name shadows the type.
  /// </summary>
  private sealed class UnitTypes {
    private TPageLayer TPageLayer;
  }
}
}
