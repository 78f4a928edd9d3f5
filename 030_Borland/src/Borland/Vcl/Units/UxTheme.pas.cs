/*
 * Wraps two uxtheme.dll functions so that callers work whether or not the theme library can be
 * loaded. Each public wrapper calls the raw import when Themes.ThemeLibraryAvailable is set.
 * Otherwise it reports E_NOTIMPL, and while Themes.ThemeLibraryChecked is still false it first
 * runs InitThemeLibrary and retries if that made the library available. The wrappers depend on
 * those shared Themes flags, and InitThemeLibrary is what updates them.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Borland.Vcl.Units
{
    internal sealed partial class UxTheme
    {
        /// <summary>
        /// Raw import: calling it directly skips the availability check, so a missing uxtheme.dll
        /// raises DllNotFoundException here instead of returning an HRESULT.
        /// </summary>
        [DllImport("uxtheme.dll", EntryPoint = "GetThemeColor", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal static extern int _GetThemeColor([THandle]IntPtr hTheme, int iPartId, int iStateId, int iPropId,[Out]out uint pColor);

        [DllImport("uxtheme.dll", EntryPoint = "GetCurrentThemeName", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: HRESULT]
        internal static extern int _GetCurrentThemeName(StringBuilder pszThemeFileName, int cchMaxNameChars, StringBuilder pszColorBuff, int cchMaxColorChars, StringBuilder pszSizeBuff, int cchMaxSizeChars);

        [return:HRESULT]
        internal static int GetThemeColor([THandle]IntPtr hTheme, int iPartId, int iStateId, int iPropId, [Out]out uint pColor)
        {
            int _result;
            if (Themes.ThemeLibraryAvailable)
            {
                _result = _GetThemeColor(hTheme, iPartId, iStateId, iPropId, out pColor);
            }
            else
            {
                // pColor is an out parameter, so every path must assign it. 0 remains the color
                // when the library cannot be used.
                pColor = 0;
                // 0x80004001 is E_NOTIMPL, a failing HRESULT that ActiveX.Succeeded rejects.
                _result = unchecked((int)0x80004001);
                // If the library has not been checked yet, it is loaded here and the call retried,
                // so a call made before theme setup can still succeed.
                if (!Themes.ThemeLibraryChecked)
                {
                    InitThemeLibrary();
                    if (Themes.ThemeLibraryAvailable)
                    {
                        _result = _GetThemeColor(hTheme, iPartId, iStateId, iPropId, out pColor);
                    }
                }
            }
            return _result;
        }

        [return: HRESULT]
        internal static int GetCurrentThemeName(StringBuilder pszThemeFileName, int cchMaxNameChars, StringBuilder pszColorBuff, int cchMaxColorChars, StringBuilder pszSizeBuff, int cchMaxSizeChars)
        {
            int _result;
            if (Themes.ThemeLibraryAvailable)
            {
                _result = _GetCurrentThemeName(pszThemeFileName, cchMaxNameChars, pszColorBuff, cchMaxColorChars, pszSizeBuff, cchMaxSizeChars);
            }
            else
            {
                // Unlike GetThemeColor, this path leaves the three StringBuilders untouched on
                // failure, so callers must check the HRESULT before reading them.
                _result = unchecked((int)0x80004001);
                if (!Themes.ThemeLibraryChecked)
                {
                    InitThemeLibrary();
                    if (Themes.ThemeLibraryAvailable)
                    {
                        _result = _GetCurrentThemeName(pszThemeFileName, cchMaxNameChars, pszColorBuff, cchMaxColorChars, pszSizeBuff, cchMaxSizeChars);
                    }
                }
            }
            return _result;
        }

        #region Metadata

        static void _Initialize() { }

        #endregion
    }
}
