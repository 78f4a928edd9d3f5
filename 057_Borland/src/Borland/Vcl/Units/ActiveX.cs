/*
 * The ActiveX unit's class constructor first forces the class constructors of System, Messages,
 * Windows and Types to run, in that order, and then calls __Module__Initialize, which is empty.
 */
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
    internal sealed class ActiveX
    {
        static ActiveX()
        {
            // The runtime does not rerun a type initializer that is already running on the same
            // thread, so this call on ActiveX itself returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            __Module__Initialize();
        }

        internal static void __Module__Initialize()
        {
        }
    }
}
