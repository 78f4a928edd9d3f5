/*
 * Forces the initializers of the runtime, the XML interface and the project units this group unit
 * depends on, in the listed order. It then runs an empty Initialization and passes no teardown to
 * the System unit.
 */
namespace TreeNodeGroupDataUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using DocumentGeneratorTypes.Units;
  using TreeNodeDataUnit.Units;
  using NjXMLAddressManagerUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using WPXMLUnit.Units;
  using DGDStreamUnit.Units;

  public sealed class TreeNodeGroupDataUnit {
    static TreeNodeGroupDataUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeGroupDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      // The style manager is forced before the address manager here, the reverse of the using
      // directives. Only the order of these calls decides which initializer runs first.
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes).TypeHandle);
      Initialization();
    }
    
    public static void Initialization() {
    }
  }
}
