/*
 * Binds kernel32's CopyFile and DeleteFile for managed callers and, on first use, makes the System
 * and Types units' class constructors run before the empty Initialization.
 */
namespace Borland.Vcl.Units
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using Borland.Delphi;

    internal sealed class Windows
    {
        /// <summary>
        /// CharSet.Auto selects the ANSI or wide export, and SetLastError lets a false result be
        /// explained through Marshal.GetLastWin32Error; with bFailIfExists true, CopyFile fails if
        /// the target already exists.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="CopyFile", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists);
        [DllImport("kernel32.dll", EntryPoint="DeleteFile", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool DeleteFile(string lpFileName);

        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            Initialization();
        }

        internal static void Initialization()
        {
        }

        private class UnitTypes
        {
            private LongBool BOOL;
        }
    }
}
