/*
 * Makes sure the shared runtime units are ready before this unit's own initialization runs. The
 * static constructor forces the System, Messages, Windows and Types class constructors, then calls
 * an empty initialization method.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
    internal sealed class ActiveX
    {
        static ActiveX()
        {
            // RunClassConstructor runs a static constructor at most once, so repeated triggers
            // cost nothing extra.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            ActiveX.___Initialization();
        }

        // Inint part from implementation
        internal static void ___Initialization()
        {
        }
    }
}
