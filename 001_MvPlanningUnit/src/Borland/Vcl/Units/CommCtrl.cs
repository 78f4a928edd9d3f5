/*
 * Wraps two window-message calls as typed helpers, and on first use starts the units it depends
 * on. Each helper sends one fixed message through Windows.SendMessage and hands back the result.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System;

namespace Borland.Vcl.Units
{
    internal sealed partial class CommCtrl
    {
        [return: THandle]
        internal static IntPtr ListView_GetHeader([THandle] IntPtr hwnd)
        {
            // Both message parameters are zero, and the raw result is returned unchanged as a
            // handle.
            return Windows.SendMessage(hwnd, 4127, IntPtr.Zero, IntPtr.Zero);
        }

        internal static int TreeView_SetItemHeight([THandle] IntPtr hwnd, int iHeight)
        {
            // The height travels as the first message parameter, and the pointer-sized result is
            // narrowed to int.
            return (int)Windows.SendMessage(hwnd, 4379 /*111b*/, (IntPtr)iHeight, IntPtr.Zero);
        }

        static CommCtrl()
        {
            CommCtrl.___Initialization();
        }

        // Inint part from implementation
        internal static void ___Initialization()
        {
            // Unlike ActiveX, the dependency units are started inside ___Initialization, so
            // calling it directly also starts them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
        }
    }
}
