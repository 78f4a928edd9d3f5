/*
 * Only forces the Delphi System unit's static constructor to run before this class initializes;
 * the class declares nothing else.
 */
namespace MenuBarGeneratorInterfaceUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;

  public sealed class MenuBarGeneratorInterfaceUnit
  {
    static MenuBarGeneratorInterfaceUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
}
  }
}
