/*
 * Forces the type initializers of the Delphi runtime, the VCL and the project units this frame
 * unit depends on, in the listed order, and then runs its own Initialization. Each type
 * initializer runs at most once per application domain, so a unit already set up by an earlier
 * caller returns at once. Unlike the bookmark and frame-factory units, this unit passes nothing to
 * the System unit for teardown.
 */
namespace DGDStyleFrameUnit.Units {
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TemplateComboBoxUnit.Units;
  using DGDStyleModelManagerUnit.Units;
  using TemplateMetadataUnit.Units;
  using NjXMLStyleManagerUnit.Units;
  using CYVEVIAMessagesUnit.Units;
  using DocumentGeneratorStrings.Units;

  public sealed class DGDStyleFrameUnit {
    static DGDStyleFrameUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(DGDStyleFrameUnit).TypeHandle);
      // Most runtime and VCL units are forced first, so their state exists before the project
      // units starting with TemplateComboBoxUnit initialize. Buttons and Themes are the
      // exceptions: they are forced after some project units.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TemplateComboBoxUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DGDStyleModelManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjXMLStyleManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
      Initialization();
    }
    
    /// <summary>
    /// The body is empty, so the static constructor's whole effect comes from the initializers it
    /// forces above.
    /// </summary>
    public static void Initialization() {
    }
  }
}
