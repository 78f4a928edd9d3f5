/*
 * Has no members; on first use its static constructor runs ___Initialization, which only forces
 * the System and Windows class constructors.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
    internal sealed class WinInet
    {
        static WinInet()
        {
            WinInet.___Initialization();
        }

        // Inint part from implementation
        internal static void ___Initialization()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        }
    }
}
