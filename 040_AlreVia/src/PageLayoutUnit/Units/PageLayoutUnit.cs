/*
 * Initializes the unit whose UnitTypes names TPageLayout. The class constructor runs the listed
 * units' class constructors, among them PageLayerUnit, PageLayerGroupListUnit and FormLayoutUnit,
 * and then the empty InitializeUnit. FormLayoutUnit runs this unit's class constructor as well, so
 * the two form a cycle. Because InitializeUnit here sets nothing, the way the cycle resolves
 * changes nothing for this unit.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit.Units;
using ReportCommonUnit.Units;
using PageLayerUnit.Units;
using PageLayerGroupListUnit.Units;
using DataProviderInterfaceUnit.Units;
using ReportGeneratorStrings.Units;
using FormLayoutUnit.Units;
using PageLayerFactoryInterface.Units;
namespace PageLayoutUnit.Units
{
/// <summary>
/// Class <c>PageLayoutUnit</c> implements TPageLayout 
/// </summary>
public sealed class PageLayoutUnit {
  /// <summary>
  /// The CLR runs each type initializer at most once, so units already initialized through
  /// PageLayerUnit or FormLayoutUnit return at once here. Math and Printers are listed here, but
  /// neither PageLayerUnit nor FormLayoutUnit lists Math.
  /// </summary>
  static PageLayoutUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayoutUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit.Units.PageLayerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerGroupListUnit.Units.PageLayerGroupListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
    // If this constructor started first, FormLayoutUnit runs to completion from here and creates
    // TFormLayout's lists before InitializeUnit below. If FormLayoutUnit started first, this
    // request returns at once.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit.Units.FormLayoutUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Empty. Static setup added here would run before or after FormLayoutUnit's, depending on which
  /// class constructor is touched first.
  /// </summary>
  public static void InitializeUnit() {}
  
  /// <summary>
  /// Names TPageLayout as a field type; inside this class the field name shadows the type.
  /// </summary>
  private sealed class UnitTypes {
    private TPageLayout TPageLayout;
  }
}
}
