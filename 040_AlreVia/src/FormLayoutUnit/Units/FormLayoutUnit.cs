/*
 * Sets up and tears down the static state that TFormLayout keeps in its fields. The class
 * constructor runs the class constructors of the listed units, hands Finalization to the Delphi
 * System unit as a finalize handler, and then calls InitializeUnit. InitializeUnit creates five
 * lists (file archives, layer factories, excluded layer properties, default fonts and existing
 * layer groups), sets two flags to true, and clears eleven event fields and the form address list.
 * Finalization frees those same five lists and leaves their fields null, so it must come after
 * InitializeUnit, and TFormLayout has no lists until InitializeUnit runs again.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit.Units;
using ReportCommonUnit.Units;
using PageLayoutUnit.Units;
using PageLayerUnit.Units;
using IxreVo.Units;
using FormatListUnit.Units;
using RendableReportUnit.Units;
using IdAddressListUnit.Units;
using PageLayerGroupListUnit.Units;
using DataProviderInterfaceUnit.Units;
using FileArchiveInterface.Units;
using PageLayerFactoryInterface.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings.Units;
using RenderOptionsUnit.Units;
namespace FormLayoutUnit.Units
{
/// <summary>
/// Class <c>FormLayoutUnit</c> Implements TFormLayout
/// </summary>
public sealed class FormLayoutUnit {
  /// <summary>
  /// PageLayerUnit, PageLayerGroupListUnit and PageLayoutUnit each run this class constructor from
  /// their own. When the cycle starts here, the CLR returns from their nested request at once, so
  /// each of them finishes its own InitializeUnit before this one creates TFormLayout's lists.
  /// </summary>
  static FormLayoutUnit() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormLayoutUnit).TypeHandle);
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
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayoutUnit.Units.PageLayoutUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerUnit.Units.PageLayerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdAddressListUnit.Units.IdAddressListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerGroupListUnit.Units.PageLayerGroupListUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageLayerFactoryInterface.Units.PageLayerFactoryInterface).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
    // Passes Finalization, wrapped in a Borland.Delphi._FinalizeHandler delegate, to the System
    // unit before InitializeUnit creates anything. The handler is thus handed over even if
    // creating a list below throws.
    Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
    InitializeUnit();
  }
  
  /// <summary>
  /// Each list goes through an object-typed local because FreeAndNil takes its argument by ref as
  /// System.Object, and C# passes a variable by ref only when its type matches exactly. The local,
  /// nulled by FreeAndNil, is then cast back with as, which stores null in the field.
  /// </summary>
  public static void Finalization() {
    System.Object fileArchiveList=TFormLayout.FFileArchiveList;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref fileArchiveList);
    // With the local set to null, as yields null, so code that runs after Finalization finds
    // FFileArchiveList null; the four other lists below follow the same pattern.
    TFormLayout.FFileArchiveList=fileArchiveList as Borland.Vcl.TInterfaceList;
    System.Object layerFactoryList=TFormLayout.FLayerFactoryList;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref layerFactoryList);
    TFormLayout.FLayerFactoryList=layerFactoryList as Borland.Vcl.TInterfaceList;
    System.Object excludingLayerProperties=TFormLayout.FExcludingLayerProperties;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref excludingLayerProperties);
    TFormLayout.FExcludingLayerProperties=excludingLayerProperties as ReportCommonUnit.TBooleanPropertyList;
    System.Object existingLayerGroupList=TFormLayout.FExistingLayerGroupList;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref existingLayerGroupList);
    TFormLayout.FExistingLayerGroupList=existingLayerGroupList as PageLayerGroupListUnit.TPageLayerGroupList;
    System.Object defaultFontList=TFormLayout.FDefaultFontList;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref defaultFontList);
    TFormLayout.FDefaultFontList=defaultFontList as ReportCommonUnit.TFontList;
  }
  
  /// <summary>
  /// Each call creates new list objects and overwrites the fields. Entries added to the previous
  /// lists are not carried over after a second call.
  /// </summary>
  public static void InitializeUnit() {
    TFormLayout.FFileArchiveList=new Borland.Vcl.TInterfaceList();
    TFormLayout.FLayerFactoryList=new Borland.Vcl.TInterfaceList();
    TFormLayout.FExcludingLayerProperties=new ReportCommonUnit.TBooleanPropertyList();
    // The excluded-property list starts with exactly one entry, cPropertyInactive set to true.
    TFormLayout.FExcludingLayerProperties.SetProperty(ReportTypesUnit.Units.ReportTypesUnit.cPropertyInactive,true);
    TFormLayout.FDefaultFontList=new ReportCommonUnit.TFontList();
    TFormLayout.FExistingLayerGroupList=new PageLayerGroupListUnit.TPageLayerGroupList();
    // Unlike the five lists above, the form address list is not created here, and Finalization
    // does not free it; it stays null until other code assigns it.
    TFormLayout.FExistingFormAddressList=null;
    TFormLayout.FUseNonRendableLayerForMargins=true;
    TFormLayout.FAlwaysRenderLayerWithoutGroup=true;
    // All eleven event fields start null, so each stays unset until a host assigns a handler after
    // this method has run.
    TFormLayout.FOnPreRenderPageLayoutEvent=null;
    TFormLayout.FOnPostRenderPageLayoutEvent=null;
    TFormLayout.FOnPreRenderLayerEvent=null;
    TFormLayout.FOnPostRenderLayerEvent=null;
    TFormLayout.FOnIsLayerRendableEvent=null;
    TFormLayout.FOnPostLoadFormEvent=null;
    TFormLayout.FOnGetPageMarginsEvent=null;
    TFormLayout.FOnGetPageOrientationEvent=null;
    TFormLayout.FOnDrawLayerFieldEvent=null;
    TFormLayout.FOnGetFieldLayerDataEvent=null;
    TFormLayout.FOnGetExtFuncDataEvent=null;
  }//InitializeUnit
  
  /// <summary>
  /// Names the eleven event types and TFormLayout as field types. Inside this class each field name
  /// shadows the type of the same name.
  /// </summary>
  private sealed class UnitTypes {
    private TPreRenderPageLayoutEvent TPreRenderPageLayoutEvent;
    private TPostRenderPageLayoutEvent TPostRenderPageLayoutEvent;
    private TPreRenderLayerEvent TPreRenderLayerEvent;
    private TPostRenderLayerEvent TPostRenderLayerEvent;
    private TIsLayerRendableEvent TIsLayerRendableEvent;
    private TPostLoadFormEvent TPostLoadFormEvent;
    private TGetPageMarginsEvent TGetPageMarginsEvent;
    private TGetPageOrientationEvent TGetPageOrientationEvent;
    private TDrawLayerFieldEvent TDrawLayerFieldEvent;
    private TGetFieldLayerDataEvent TGetFieldLayerDataEvent;
    private TGetExtFuncDataEvent TGetExtFuncDataEvent;
    private TFormLayout TFormLayout;
  }
}
}
