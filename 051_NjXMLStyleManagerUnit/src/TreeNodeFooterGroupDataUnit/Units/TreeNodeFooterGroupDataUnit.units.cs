/*
 * Forces the initializers of the runtime, VCL and project units this footer-group unit relies on,
 * and then runs an empty Initialization. No teardown is passed to the System unit.
 */
namespace TreeNodeFooterGroupDataUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TreeNodeDataUnit.Units;
  using DGDStreamUnit.Units;
  using WPXMLUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using DocumentGeneratorTypes.Units;

  public sealed class TreeNodeFooterGroupDataUnit {
    static TreeNodeFooterGroupDataUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeFooterGroupDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      // TreeNodeDataUnit is forced before the stream, XML-writer and style-manager units, so it is
      // already initialized by the time their requests run.
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      Initialization();
    }
    
    public static void Initialization() {
    }
  }
}
