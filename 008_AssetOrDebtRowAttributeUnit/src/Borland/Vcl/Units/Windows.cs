/*
 * Initializes Borland.Delphi.Units.System and then Borland.Vcl.Units.Types through its static
 * constructor, and has no initialization of its own.
 */
#pragma warning disable 1090
#pragma warning disable 1717
#pragma warning disable 1911

namespace Borland.Vcl.Units {

  internal sealed class Windows {
    static Windows() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle); __unit_initialize(); }

    /// <summary>
    /// Empty; nothing runs after the two dependency initializers.
    /// </summary>
    internal static void __unit_initialize() {
    }
  }
}
