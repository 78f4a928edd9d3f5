/*
 * Declares shell32 imports for folder browsing and special-folder lookup. SHBrowseForFolder shows
 * the folder picker described by a _browseinfo record. SHGetDesktopFolder fills in the desktop
 * IShellFolder. SHGetSpecialFolderPath and SHGetSpecialFolderLocation turn a CSIDL folder number
 * into a path or an item ID list. The results come back as HRESULTs, LongBools or raw pointers,
 * which the caller must check before use.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
    internal sealed partial class ShlObj
    {
        /// <summary>
        /// Returns an item ID list pointer, or zero when the user cancels. A nonzero list is
        /// task-allocator memory and can be released with ActiveX.CoTaskMemFree.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr SHBrowseForFolder(ref _browseinfo lpbi);

        [DllImport("shell32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal static extern int SHGetDesktopFolder(ref IShellFolder ppshf);

        /// <summary>
        /// lpszPath must have room for a full path (MAX_PATH characters). fCreate true creates the
        /// folder if it is missing.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool SHGetSpecialFolderPath([THandle()]IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, LongBool fCreate);

        #region Metadata

        static void _Initialize() { }

        private static class BORLAND_ATTRIBUTES
        {
            private static _browseinfo TBrowseInfo;
            private static _browseinfo BROWSEINFO;

        }
        #endregion
        // Members that the other copies of this unit (repeats, not built) declare
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderLocation", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
        [return: Borland.Vcl.HRESULT]
        internal static extern int SHGetSpecialFolderLocation([Borland.Vcl.THandle] IntPtr hwndOwner, int nFolder, ref IntPtr ppidl);
    }
}
