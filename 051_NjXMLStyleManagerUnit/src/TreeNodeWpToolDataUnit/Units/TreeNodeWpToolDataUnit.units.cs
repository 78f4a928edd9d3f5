/*
 * Forces the initializers of the runtime and of the VCL Forms, Controls, XML and Variants units,
 * and of the tree-node, address, stream, style, document-type, frame-factory, XML-writer,
 * document-info and bookmark project units. It then runs an empty Initialization.
 */
namespace TreeNodeWpToolDataUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TreeNodeDataUnit.Units;
  using NjXMLAddressManagerUnit.Units;
  using DGDStreamUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using DocumentGeneratorTypes.Units;
  using DgdFrameFactoryUnit.Units;
  using WPXMLUnit.Units;
  using TreeNodeDocumentInfoDataUnit.Units;
  using BookmarkManagerUnit.Units;

  public sealed class TreeNodeWpToolDataUnit {
    static TreeNodeWpToolDataUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeWpToolDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLAddressManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes).TypeHandle);
      // Forcing DgdFrameFactoryUnit also runs that unit's Initialization, so
      // TDgdFrameFactory.FList has been assigned a TObjectList by the time this constructor moves
      // on.
      RuntimeHelpers.RunClassConstructor(typeof(DgdFrameFactoryUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      // BookmarkManagerUnit is forced last, after TreeNodeDocumentInfoDataUnit, which in turn
      // forces the head/foot and style units it needs.
      RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit).TypeHandle);
      Initialization();
    }
    
    public static void Initialization() {
    }
  }
}
