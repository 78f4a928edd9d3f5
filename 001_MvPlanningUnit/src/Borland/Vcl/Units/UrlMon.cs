/*
 * Carries no members. Its static constructor calls ___Initialization, which starts System, Windows
 * and ActiveX, and ActiveX's own constructor also starts Messages and Types.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
    internal sealed class UrlMon
    {
        static UrlMon()
        {
            UrlMon.___Initialization();
        }

        // Inint part from implementation
        internal static void ___Initialization()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
        }
    }
}
