/*
 * Only initialises: the class constructor forces Borland.Delphi.Units.System and Types before the
 * empty _Windows_initialization hook, so any unit that forces Windows gets both ready as well.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Windows._Windows_initialization();
        }

        internal static void _Windows_initialization()
        {
        }
    }
}
