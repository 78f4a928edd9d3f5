/*
 * The UxTheme unit's class constructor forces System, Windows, CommCtrl and Types to initialize
 * before its empty __Module__Initialize. Going through CommCtrl also pulls in ActiveX and
 * WinUtils.
 */
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
    internal sealed class UxTheme
    {
        static UxTheme()
        {
            RuntimeHelpers.RunClassConstructor(typeof(UxTheme).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CommCtrl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            __Module__Initialize();
        }

        internal static void __Module__Initialize()
        {
        }
    }
}
