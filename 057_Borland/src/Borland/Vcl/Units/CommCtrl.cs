/*
 * The CommCtrl unit's class constructor forces seven class constructors to run in a set order
 * before its empty __Module__Initialize: its own, then System, Types, Windows, Messages, ActiveX
 * and WinUtils. Windows and Types have already run by the time ActiveX's constructor asks for
 * them.
 */
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
    internal sealed class CommCtrl
    {
        static CommCtrl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CommCtrl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
            __Module__Initialize();
        }

        internal static void __Module__Initialize()
        {
        }
    }
}
