using Borland.Delphi.Units;
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
/// <summary>
/// Shell folder imports; only SHGetSpecialFolderPath is declared here.
/// </summary>
internal sealed class ShlObj 
{
  /// <summary>The SHGetSpecialFolderPath function retrieves the path of a specified special folder.</summary>
  /// <param name="hwndOwner">
  /// [in] Handle of the owner window.
  /// </param>
  /// <param name="lpszPath">
  /// [out] Pointer to a null-terminated string that receives the drive and path of the specified folder. This buffer must be at least MAX_PATH characters in size. 
  /// </param>
  /// <param name="nFolder">
  /// [in] Integer that specifies the folder to be located. If a virtual folder is specified, SHGetSpecialFolderPath will fail. The process can avoid failure by first using SHGetFolderLocation to retrieve the item identifier list (PIDL) for the folder and then using SHGetPathFromIDList to retrieve the folder's path. The PIDL is placed in a pointer of type LPITEMIDLIST, which is passed as the second parameter of SHGetFolderLocation.
  /// 
  /// This parameter can be one of the following values. 
  /// 
  /// Value Meaning 
  ///  
  /// CSIDL_PERSONAL 
  /// File system directory that serves as a common repository for a user's personal documents. A typical path is C:\Documents and Settings\<username>\My Documents. This value is equivalent to CSIDL_MYDOCUMENTS.  
  /// CSIDL_FAVORITES 
  /// Item that serves as the user's Favorites folder. Favorites can contain the user's frequently used items and Web sites. Value is 6. 
  ///  
  /// CSIDL_STARTUP 
  /// File system directory that corresponds to the Start menu's programs group. The system starts these programs whenever a user logs on to Windows NT or starts Windows 95/98. A typical path is C:\Documents and Settings\<username>\Start Menu\Programs\Startup. 
  ///  
  /// CSIDL_RECENT 
  /// File system directory that contains the user's most recently used documents. A typical path is C:\Documents and Settings\<username>\Recent. 
  ///  
  /// CSIDL_SENDTO 
  /// File system directory that contains Send To menu items. A typical path is C:\Documents and Settings\<username>\SendTo. 
  ///  
  /// CSIDL_STARTMENU 
  /// File system directory that contains Start menu items. A typical path is C:\Documents and Settings\<username>\Start Menu. 
  ///  
  /// CSIDL_DESKTOPDIRECTORY 
  /// File system directory used to physically store file objects on the desktop (not to be confused with the desktop folder itself). A typical path is C:\Documents and Settings\<username>\Desktop.  
  /// 
  /// </param>
  /// <param name="fCreate">
  /// [in] Boolean value that indicates whether the folder should be created if it does not already exist. If this value is nonzero, the folder is created. If this value is 0, the fails if the folder does not already exist.
  /// 
  /// To turn off redirection in Windows NT 5.1 and later operating systems, use a logical OR to combine this value with CSIDL_FLAG_NO_ALIAS, CSIDL_FLAG_DONT_UNEXPAND, CSIDL_FLAG_DONT_VERIFY, or CSIDL_FLAG_NO_ALIAS.
  /// 
  /// </param>
  [DllImport("shell32.dll", CharSet=CharSet.Auto, SetLastError=true)]
  [SuppressUnmanagedCodeSecurity]
  internal extern static Delphi.LongBool SHGetSpecialFolderPath ([THandle] IntPtr hwndOwner, StringBuilder lpszPath, Int32 nFolder, Delphi.LongBool fCreate);
  /// <summary>
  /// The unit initialization runs once, on first use of the class, and currently does nothing.
  /// </summary>
  static ShlObj()
  {
    Initialization();
  }
  
  internal static void Initialization()
  {
  }
}
}
