/*
 * Forces the initializers of the runtime and VCL XML units, and of the page-settings, tree-node,
 * stream, XML-writer, messages, strings and style-manager project units, then runs an empty
 * Initialization.
 */
namespace TreeNodeHeadFootGroupDataUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TreeNodePageSettingsDataUnit.Units;
  using TreeNodeDataUnit.Units;
  using DGDStreamUnit.Units;
  using WPXMLUnit.Units;
  using CYVEVIAMessagesUnit.Units;
  using DocumentGeneratorStrings.Units;
  using NjXMLStyleManagerUnit.Units;

  public sealed class TreeNodeHeadFootGroupDataUnit {
    static TreeNodeHeadFootGroupDataUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeHeadFootGroupDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodePageSettingsDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TreeNodeDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(WPXMLUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
      // CYVEVIAMessagesUnit and DocumentGeneratorStrings are forced before NjXMLStyleManagerUnit.
      // DocumentGeneratorStrings' own initializer forces only the System unit, so its position in
      // this order has no knock-on effect.
      RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      Initialization();
    }
    
    /// <summary>
    /// The body is empty, and no teardown is passed to the System unit, so nothing here runs at
    /// shutdown.
    /// </summary>
    public static void Initialization() {
    }
  }
}
