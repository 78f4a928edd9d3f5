/*
 * Initializes the unit whose UnitTypes names TPageLayerGroup and TPageLayerGroupList. The class
 * constructor runs the listed units' class constructors and then InitializeUnit, which does
 * nothing, so the unit keeps no static state of its own. FormLayoutUnit creates a
 * TPageLayerGroupList for TFormLayout's existing-layer-group list. Each of the two units runs the
 * other's class constructor, so the order in which they finish depends on which one is touched
 * first.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedIdObjectListUnit.Units;
using ReportTypesUnit.Units;
using ReportCommonUnit.Units;
using DataProviderInterfaceUnit.Units;
using FormLayoutUnit.Units;
using ReportGeneratorStrings.Units;
using IdAddressListUnit.Units;
using IxreVo.Units;
using DataProviderTypesUnit.Units;
namespace PageLayerGroupListUnit.Units
{
public sealed class PageLayerGroupListUnit {
  /// <summary>
  /// If FormLayoutUnit's class constructor started the chain, the request for it below returns at
  /// once, and this unit's InitializeUnit finishes before FormLayoutUnit creates its lists. If this
  /// constructor started first, FormLayoutUnit initializes completely, lists included, before
  /// InitializeUnit here.
  /// </summary>
  static PageLayerGroupListUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerGroupListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedIdObjectListUnit.Units.SortedIdObjectListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
    // This call closes the cycle with FormLayoutUnit, which in turn lists this unit among the
    // class constructors it runs.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit.Units.FormLayoutUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdAddressListUnit.Units.IdAddressListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Empty, so neither order of the cycle with FormLayoutUnit can expose half-set state from this
  /// unit. Static setup added here would run after FormLayoutUnit's in one order and before it in
  /// the other.
  /// </summary>
  public static void InitializeUnit() {}
  
  /// <summary>
  /// Names TPageLayerGroup and TPageLayerGroupList as field types. Inside this class each field
  /// name shadows the type of the same name.
  /// </summary>
  private sealed class UnitTypes {
    private TPageLayerGroup TPageLayerGroup;
    private TPageLayerGroupList TPageLayerGroupList;
  }
}
}
