/*
 * Registers a TBmpPageLayerFactory with TFormLayout the first time the unit class is touched. The
 * static constructor first runs the class constructors of the listed units. It then calls
 * InitializeUnit, which hands one new factory to RegisterLayerFactory. FormLayoutUnit does not
 * appear in the list; it is reached through PageLayerUnit's class constructor, so the order of
 * these calls decides whether TFormLayout's static lists exist when the factory is registered.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using PageLayerUnit.Units;
using PageLayerFactoryInterface.Units;
using FileArchiveInterface.Units;
using ReportTypesUnit.Units;
using ReportCommonUnit.Units;
using ReportGeneratorStrings.Units;
namespace BmpPageLayerUnit.Units
{
public sealed class BmpPageLayerUnit {
  /// <summary>
  /// The CLR runs a type initializer at most once. The first call, on this very type, returns at
  /// once because this constructor is already in progress on the thread. The remaining calls make
  /// each listed unit set up its static state before InitializeUnit runs.
  /// </summary>
  static BmpPageLayerUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BmpPageLayerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
    // PageLayerUnit's class constructor runs FormLayoutUnit's, which creates TFormLayout's lists,
    // before PageLayerUnit's own InitializeUnit. Unless FormLayoutUnit is already
    // mid-initialization on this thread, those lists therefore exist by the time InitializeUnit
    // below calls RegisterLayerFactory.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit.Units.PageLayerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
    InitializeUnit();
  }
  
  /// <summary>
  /// Each call builds a new factory object, with null for both constructor arguments, and passes it
  /// together with MetaTFormLayout.Instance. A second call would hand over a second factory object.
  /// </summary>
  public static void InitializeUnit() { FormLayoutUnit.TFormLayout.RegisterLayerFactory(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, new TBmpPageLayerFactory(null, null)); }
  
  /// <summary>
  /// Names TBmpPageLayer and TBmpPageLayerFactory as field types, one field each. Inside this class
  /// each field name shadows the type of the same name.
  /// </summary>
  private sealed class UnitTypes {
    private TBmpPageLayer TBmpPageLayer;
    private TBmpPageLayerFactory TBmpPageLayerFactory;
  }
}
}
