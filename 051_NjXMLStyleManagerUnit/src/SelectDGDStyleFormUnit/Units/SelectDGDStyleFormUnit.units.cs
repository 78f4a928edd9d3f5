/*
 * Forces the initializers of the Delphi runtime, the VCL units and four project units,
 * DGDStyleFrameUnit among them, and then runs an empty Initialization. No teardown routine is
 * passed to the System unit.
 */
namespace SelectDGDStyleFormUnit.Units {
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using TemplateComboBoxUnit.Units;
  using DGDStyleModelManagerUnit.Units;
  using DGDStyleFrameUnit.Units;
  using TemplateMetadataUnit.Units;

  public sealed class SelectDGDStyleFormUnit {
    static SelectDGDStyleFormUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(SelectDGDStyleFormUnit).TypeHandle);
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
      // DGDStyleFrameUnit's static constructor also forces TemplateComboBoxUnit,
      // DGDStyleModelManagerUnit and TemplateMetadataUnit. The first two have already run by this
      // point, and TemplateMetadataUnit will have run by the end of this call, so the next request
      // for it returns at once.
      RuntimeHelpers.RunClassConstructor(typeof(DGDStyleFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit).TypeHandle);
      Initialization();
    }
    
    /// <summary>
    /// The body is empty; loading this unit does nothing beyond the initializer chain above.
    /// </summary>
    public static void Initialization() {
    }
  }
}
