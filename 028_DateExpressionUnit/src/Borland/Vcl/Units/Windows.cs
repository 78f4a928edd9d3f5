/*
 * Static constructor makes the runtime System and Types class constructors run before this class
 * is used; the empty jr gives other classes a method whose call triggers that setup.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl.Units
{
    sealed internal class Windows
    {
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle); // trick: require unit.init
            jr();
        }

        internal static void jr()
        {
        }
    }
}
