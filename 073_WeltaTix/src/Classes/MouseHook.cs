using System;
using System.Runtime.InteropServices;

namespace WeltaTix.Classes
{
    class MouseHook
    {
        /// <summary>
        /// Low-level hook; an instance is created only through Instance, which installs it for the
        /// whole desktop.
        /// </summary>
        private const int WH_MOUSE_LL = 14;

        enum MouseMessages
        {
            WM_LBUTTONDOWN = 0x00A1,
            WM_LBUTTONUP = 0x0202,
            WM_MOUSEMOVE = 0x0200,
            WM_MOUSEWHEEL = 0x020A,
            WM_RBUTTONDOWN = 0x0204,
            WM_RBUTTONUP = 0x0205,
            XBUTTON = 0x020B
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MSLLHOOKSTRUCT
        {
            public POINT pt;
            public uint mouseData;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        private delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The delegate is kept in a field so it is not collected while native code still calls it.
        /// </summary>
        private HookProc theMouseProcedure;
        private static MouseHook instance;
        public static MouseHook Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MouseHook();
                }
                return instance;
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int code, HookProc func, IntPtr hInstance, int threadID);

        [DllImport("user32.dll")]
        private static extern int UnhookWindowsHookEx(IntPtr hhook);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr hhook, int code,
            IntPtr wparam, IntPtr lparam);

        private IntPtr mouseHook = IntPtr.Zero;

        private MouseHook()
        {
            registerMouseHook();
        }

        /// <summary>
        /// Removes the hook only when the finalizer runs; the singleton is never reset, so this
        /// happens at process end.
        /// </summary>
        ~MouseHook()
        {
            unregisterMouseHook();
        }

        private void registerMouseHook()
        {
            if (theMouseProcedure == null)
            {
                theMouseProcedure = new HookProc(mouseHookProc);
            }

            try
            {
                mouseHook = SetWindowsHookEx(WH_MOUSE_LL, theMouseProcedure, IntPtr.Zero, 0);
                System.Diagnostics.Debug.WriteLine("--- Mouse hook insrted");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }

        }

        private void unregisterMouseHook()
        {
            UnhookWindowsHookEx(mouseHook);
        }

        private int mouseHookProc(int ncode, IntPtr wparam, IntPtr lparam)
        {
            // Both branches pass the event on unchanged, so this hook never blocks or alters mouse
            // input.
            if (ncode < 0)
            {
                return CallNextHookEx(mouseHook, ncode, wparam, lparam);
            }

            else
            {
                return CallNextHookEx(mouseHook, ncode, wparam, lparam);
            }

        }
    }
}
