/*
 * Reads a file's Win32 version resource as a dotted four-part string, and gives the Windows system
 * directory that the other version checks use to build DLL paths.
 */
using System;
using System.Diagnostics;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using VersionInfo;
using CyveviaSystemUtils;
using CYVEVIAMessagesUnit;

namespace GarlaRia
{
	[Borland.Delphi.TUnitNameAttribute("GarlaRia")]
	public partial class TVersionCommon
	{
		public static string GetWin32FileVersion(string aFilePath)
		{
			FileVersionInfo TheInfo;
			string TheMajor;
			try {
				TheInfo = FileVersionInfo.GetVersionInfo(aFilePath);
				// Parts 6, 1, 7601 and 17514 give "6.1.7601.17514"; any exception while reading,
				// such as a missing file, returns the empty string instead.
				TheMajor =
					SysUtils.IntToStr(TheInfo.FileMajorPart) + "." +
					SysUtils.IntToStr(TheInfo.FileMinorPart) + "." +
					SysUtils.IntToStr(TheInfo.FileBuildPart) + "." +
					SysUtils.IntToStr(TheInfo.FilePrivatePart);
				return TheMajor;
			} catch (Exception) {
				return SysUtils.EmptyStr;
			}
		}

		public static string GetWindowsSystemFolder()
		{
			return Environment.SystemDirectory;
		}
	} // TVersionCommon
} // GarlaRia
