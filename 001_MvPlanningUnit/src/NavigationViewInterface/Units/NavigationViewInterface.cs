/*
 * Forces the Delphi System unit, then the navigation tree and navigation view types units, to
 * initialize before this class; it declares no other members.
 */
namespace NavigationViewInterface.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;

  using MvNavigationTreeUnit.Units;
  using NavigationViewTypesUnit.Units;
  using MvNavigationTreeUnit = global::MvNavigationTreeUnit; using NavigationViewTypesUnit = global::NavigationViewTypesUnit; // the imported unit classes hide these namespaces

  public sealed class NavigationViewInterface
  {
    static NavigationViewInterface()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      // Through the global:: aliases above, MvNavigationTreeUnit and NavigationViewTypesUnit
      // resolve to the namespaces here, not to the imported unit classes of the same names.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
}
  }
}
