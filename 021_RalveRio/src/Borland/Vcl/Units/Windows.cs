/*
 * Its static constructor runs the System and Types unit class constructors before its own
 * initializer, so the units it depends on are set up first. The initializer has no body.
 */
namespace Borland.Vcl.Units
{
  using System.Runtime.CompilerServices;

  internal sealed class Windows
  {
    static Windows()
    {
      {
        // uses
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
        (
          typeof(Borland.Vcl.Units.Windows).TypeHandle
        );

        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
        (
          typeof(Borland.Delphi.Units.System).TypeHandle
        );

        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
        (
          typeof(Borland.Vcl.Units.Types).TypeHandle
        );

        _InitializeUnit();
      }
    }
    internal static void _InitializeUnit()
    {
    }
  }
}
