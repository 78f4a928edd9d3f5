/*
 * Forces the runtime, VCL XML, Classes and Variants units, and the tree-node, stream, XML-writer,
 * style-manager and document-types project units, to initialize. It then runs an empty
 * Initialization.
 */
namespace TreeNodeHeaderGroupDataUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TreeNodeDataUnit.Units;
  using DGDStreamUnit.Units;
  using WPXMLUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using DocumentGeneratorTypes.Units;

  public sealed class TreeNodeHeaderGroupDataUnit {
    static TreeNodeHeaderGroupDataUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeHeaderGroupDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      // Unlike the footer-group unit, which forces Classes right after System, this unit forces
      // Classes after the stream unit. It also forces DocumentGeneratorTypes.
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      Initialization();
    }
    
    public static void Initialization() {
    }
  }
}
