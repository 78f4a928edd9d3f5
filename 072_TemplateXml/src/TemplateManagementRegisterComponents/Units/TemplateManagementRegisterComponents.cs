/*
 * Puts two visual components, the template combo box and the template group check list box, on one
 * component palette page through a single VCL registration call.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TemplateComboBoxUnit.Units;
using TemplateGroupCheckListBoxUnit.Units;
namespace TemplateManagementRegisterComponents.Units {
public sealed class TemplateManagementRegisterComponents
{
  public static void Register()
  {
    string paletteName = "CYVEVIA";
    // The array length must equal the number of slots filled below, since the whole array is
    // passed on.
    TClass []componentClasses = new TClass[2];

    componentClasses[0] = TemplateComboBoxUnit.TTemplateComboBox.Meta.Instance;
    componentClasses[1] = TemplateGroupCheckListBoxUnit.TTemplateGroupCheckListBox.Meta.Instance;

    Classes.RegisterComponents(paletteName, componentClasses);
  }
}

}
