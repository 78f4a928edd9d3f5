/*
 * Forces the type initializers of the runtime, VCL XML and variant units, and of the tree-node,
 * stream, XBRL, field-format, style-manager and head/foot project units, then runs an empty
 * Initialization. The requests run in the listed order, which differs from the order of the using
 * directives. Each initializer runs once per application domain, so a request for an already
 * initialized unit returns at once.
 */
namespace TreeNodeDocumentInfoDataUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TreeNodePageSettingsDataUnit.Units;
  using TreeNodeDataUnit.Units;
  using DGDStreamUnit.Units;
  using XbrlValueBaseUnit.Units;
  using XbrlValueDefinitionUnit.Units;
  using DocumentGeneratorTypes.Units;
  using WPXMLUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using NjXMLFieldFormatManagerUnit.Units;
  using TreeNodeHeadFootGroupDataUnit.Units;

  public sealed class TreeNodeDocumentInfoDataUnit {
    static TreeNodeDocumentInfoDataUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDocumentInfoDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      // TreeNodePageSettingsDataUnit is forced ahead of TreeNodeDataUnit here. Its setup therefore
      // cannot count on TreeNodeDataUnit's initializer having run, unless its own static
      // constructor forces it.
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodePageSettingsDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XbrlValueDefinitionUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeHeadFootGroupDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XbrlValueBaseUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
      Initialization();
    }
    
    public static void Initialization() {
    }
  }
}
