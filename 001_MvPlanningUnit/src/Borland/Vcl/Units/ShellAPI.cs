/*
 * Declares shell32 entry points for file operations, program launch, file information and icon
 * extraction. SHFileOperation is the one call with managed logic. Callers pass the 32-bit record
 * by value, and the wrapper either forwards it as it is or copies it field by field into the
 * 64-bit record, choosing by pointer size. The other declarations go straight to the DLL through
 * platform marshalling. The static constructor starts the System, Windows and Types units first.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class ShellAPI
    {
        /// <summary>
        /// Bound to the same export as the next declaration; only the record layout differs, so the
        /// managed wrapper can pick between them.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHFileOperation", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern int _SHFileOperation([In()] ref _SHFILEOPSTRUCT lpFileOp);

        [DllImport("shell32.dll", EntryPoint = "SHFileOperation", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern int SHFileOperation([In()] ref _SHFILEOPSTRUCT64 lpFileOp);

        internal static int SHFileOperation([In()] _SHFILEOPSTRUCT lpFileOp)
        {
            int result;
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so any size other than 4
            // takes the 64-bit path.
            if (IntPtr.Size == 4)
            {
                result = _SHFileOperation(ref lpFileOp);
            }
            else
            {
                // Every field is assigned before the call, because a struct local passed by ref
                // must be definitely assigned.
                _SHFILEOPSTRUCT64 fileOp64;
                fileOp64.Wnd = lpFileOp.Wnd;
                fileOp64.wFunc = lpFileOp.wFunc;
                fileOp64.pFrom = lpFileOp.pFrom;
                fileOp64.pTo = lpFileOp.pTo;
                fileOp64.fFlags = lpFileOp.fFlags;
                fileOp64.fAnyOperationsAborted = lpFileOp.fAnyOperationsAborted;
                fileOp64.hNameMappings = lpFileOp.hNameMappings;
                fileOp64.lpszProgressTitle = lpFileOp.lpszProgressTitle;
                result = SHFileOperation(ref fileOp64);
            }
            // The DLL's integer result is passed back unchanged.
            return result;
        }

        [DllImport("shell32.dll", EntryPoint = "ShellExecuteEx", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern LongBool ShellExecuteEx(ref _SHELLEXECUTEINFO lpExecInfo);

        static ShellAPI()
        {
            ShellAPI.___Initialization();
        }

        // Inint part from implementation
        internal static void ___Initialization()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        }
        // Members that the other copies of this unit (repeats, not built) declare
        [DllImport("Shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr FindExecutable(string FileName, string Directory, System.Text.StringBuilder Result);
        /// <summary>
        /// The call fills psfi, and cbFileInfo must give the marshalled size of _SHFILEINFO.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out _SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
        /// <summary>
        /// Here Parameters is a string and Directory a raw pointer, while the next overload swaps
        /// them, so a caller can pass IntPtr.Zero for whichever argument it leaves out.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true)][SuppressUnmanagedCodeSecurity][return: THandle]
        internal static extern IntPtr ShellExecute([THandle] IntPtr hWnd, string Operation, string FileName, string Parameters, IntPtr Directory, int ShowCmd);
        [DllImport("shell32.dll", EntryPoint = "ShellExecute", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr ShellExecute([THandle] IntPtr hWnd, string Operation, string FileName, IntPtr Parameters, string Directory, int ShowCmd);
        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr ExtractIcon([THandle]System.IntPtr hInst, string lpszExeFileName, uint nIconIndex);
    }
}
