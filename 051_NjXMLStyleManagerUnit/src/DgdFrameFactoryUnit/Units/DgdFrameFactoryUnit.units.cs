/*
 * Owns the lifetime of the shared TDgdFrameFactory.FList. The static constructor forces its
 * dependencies' initializers, passes Finalization to the System unit as a _FinalizeHandler, and
 * then creates a fresh TObjectList. Finalization frees that list and leaves the field null.
 */
namespace DgdFrameFactoryUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using DocumentGeneratorTypes.Units;
  using TreeNodeDataUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using NjXMLFieldFormatManagerUnit.Units;
  using NjXMLAddressManagerUnit.Units;
  using DGDStreamUnit.Units;

  public sealed class DgdFrameFactoryUnit {
    static DgdFrameFactoryUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(DgdFrameFactoryUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      Initialization();
    }
    
    public static void Finalization() {
      // FreeAndNil takes its argument by ref as object, and C# requires a ref argument's type to
      // match exactly. The field is therefore copied into an object-typed local first.
      object list = TDgdFrameFactory.FList;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref list);
      // FreeAndNil has set the local to null, so the cast yields null and FList is cleared rather
      // than left pointing at a freed list.
      TDgdFrameFactory.FList = list as TObjectList;
    }
    
    public static void Initialization() {
      TDgdFrameFactory.FList = new TObjectList();
    }
  }
}
