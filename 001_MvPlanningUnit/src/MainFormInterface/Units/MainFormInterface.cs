/*
 * Forces the static constructors of the Delphi System unit and then the DataModelTypes, ValsaRen
 * and MenuBarGeneratorInterfaceUnit classes to run before this class is used; it has no other
 * members.
 */
namespace MainFormInterface.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;

  using DataModelTypes.Units;
  using ValsaRen.Units;
  using MenuBarGeneratorInterfaceUnit.Units;

  public sealed class MainFormInterface
  {
    static MainFormInterface()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DataModelTypes.Units.DataModelTypes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ValsaRen.Units.ValsaRen).TypeHandle);
      // MenuBarGeneratorInterfaceUnit in turn forces only System, which has already run by this
      // point.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MenuBarGeneratorInterfaceUnit.Units.MenuBarGeneratorInterfaceUnit).TypeHandle);
}
  }
}
