/*
 * Has no members of its own; its static constructor calls ___Initialization, which only forces the
 * System and Windows class constructors so they are ready first.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
    internal sealed class SHFolder
    {
        static SHFolder()
        {
            SHFolder.___Initialization();
        }

        // Inint part from implementation
        internal static void ___Initialization()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        }
    }
}
