// Stand-in for the Win32 SDK constants (windows.h, commctrl.h, shlobj.h) and the few routines of the
// VCL.NET units Windows, CommCtrl, ShlObj and UxTheme that the callers use and no copy of those units in the
// parts declares. The other halves are the chosen first-commit copies (see AuditDelphiAssembly.csproj).
using System;

namespace Borland.Vcl.Units
{
  internal sealed partial class Windows
  {
    internal const int BDR_RAISEDINNER = 4, BF_LEFT = 1, BF_TOP = 2, BF_RIGHT = 4, BF_BOTTOM = 8, BITSPIXEL = 12,
      LOGPIXELSX = 88, LOGPIXELSY = 90, PHYSICALWIDTH = 110, PHYSICALHEIGHT = 111, PHYSICALOFFSETX = 112, PHYSICALOFFSETY = 113,
      CBN_SELENDOK = 9, CBN_SELENDCANCEL = 10, CB_SETDROPPEDWIDTH = 0x160, EM_GETRECT = 0xB2, EM_SETRECTNP = 0xB4,
      ES_MULTILINE = 4, ES_AUTOHSCROLL = 0x80, WS_CLIPCHILDREN = 0x2000000, GWL_EXSTYLE = -20, GWL_USERDATA = -21,
      CP_ACP = 0, MB_PRECOMPOSED = 1, MAX_PATH = 260, LOCALE_SLANGUAGE = 2, LOCALE_SABBREVLANGNAME = 3,
      DT_TOP = 0, DT_LEFT = 0, DT_CENTER = 1, DT_RIGHT = 2, DT_VCENTER = 4, DT_WORDBREAK = 0x10, DT_SINGLELINE = 0x20,
      DT_NOCLIP = 0x100, DT_CALCRECT = 0x400, DT_NOPREFIX = 0x800, DT_END_ELLIPSIS = 0x8000,
      ERROR_ALREADY_EXISTS = 183, FILE_ATTRIBUTE_ARCHIVE = 0x20, KEY_READ = 0x20019, VER_PLATFORM_WIN32_NT = 2,
      MF_BYCOMMAND = 0, MF_GRAYED = 1, MF_DISABLED = 2, SC_CLOSE = 0xF060, MM_ISOTROPIC = 7, TRANSPARENT = 1, OPAQUE = 2,
      TA_LEFT = 0, TA_RIGHT = 2, TA_CENTER = 6, TA_BASELINE = 24, PM_REMOVE = 1,
      SB_LINEUP = 0, SB_LINELEFT = 0, SB_LINEDOWN = 1, SB_LINERIGHT = 1, SB_PAGEUP = 2, SB_PAGEDOWN = 3, SB_TOP = 6, SB_BOTTOM = 7,
      SM_CXVSCROLL = 2, SM_CYCAPTION = 4, SM_CXBORDER = 5, SM_CYBORDER = 6, SM_CXDLGFRAME = 7, SM_CYDLGFRAME = 8,
      SM_CXHTHUMB = 10, SM_CYVSCROLL = 20, SM_CXMENUCHECK = 71,
      VK_TAB = 9, VK_RETURN = 13, VK_ESCAPE = 27, VK_UP = 38, VK_DOWN = 40, VK_F1 = 0x70,
      WM_SIZE = 5, WM_SETFOCUS = 7, WM_KILLFOCUS = 8, WM_ERASEBKGND = 0x14, WM_CANCELMODE = 0x1F, WM_NCLBUTTONUP = 0xA2,
      WM_KEYDOWN = 0x100, WM_HSCROLL = 0x114, WM_VSCROLL = 0x115, WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201,
      WM_LBUTTONUP = 0x202, WM_RBUTTONDOWN = 0x204, WM_CUT = 0x300, WM_PASTE = 0x302;
    internal static readonly IntPtr HKEY_CURRENT_USER = new IntPtr(unchecked((int)0x80000001)), HKEY_LOCAL_MACHINE = new IntPtr(unchecked((int)0x80000002));
    internal enum WindowsSystemMetrics { SM_CXVSCROLL = 2 }
    internal static void __NamespaceInitializer__() { }
    // releases an icon handle (user32)
    [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
    internal static extern Borland.Delphi.LongBool DestroyIcon([Borland.Vcl.THandle] IntPtr hIcon);
  }

  internal sealed partial class CommCtrl { internal const int TVM_SETITEMHEIGHT = 0x111B; }

  internal sealed partial class ShlObj { internal const int BFFM_INITIALIZED = 1, BFFM_ENABLEOK = 0x465, BFFM_SETSELECTIONA = 0x466, BFFM_SETSELECTIONW = 0x467; }

  internal sealed partial class UxTheme
  {
    // uxtheme.dll does not exist under Mono: the check is made once and the library stays unavailable.
    internal static void InitThemeLibrary()
    {
      Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked = true;
      Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable = false;
    }
  }
}
