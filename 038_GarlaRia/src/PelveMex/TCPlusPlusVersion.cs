/*
 * Decides whether both msvcp120.dll and msvcr120.dll sit in the system folder with file versions
 * no lower than 12.0.21005.1, by turning each dotted version string into a number with
 * StringToVersion and comparing.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using VersionInfo;
using GarlaRia;

namespace PelveMex
{
	[Borland.Delphi.TUnitNameAttribute("PelveMex")]
	public partial class TCPlusPlusVersion
	{
		public static bool CPlusPlus2013Installed()
		{
			long TheMsSupportedVersion;
			bool Result = false;
			long TheTestVersion, TheTestVersion2;
			string Wink = TVersionCommon.GetWindowsSystemFolder();
			Wink = SysUtils.IncludeTrailingPathDelimiter(Wink);
			// If either DLL is missing, no versions are read and the result stays false.
			if (
				SysUtils.FileExists(Wink + "msvcp120.dll") &&
				SysUtils.FileExists(Wink + "msvcr120.dll")
			) {
				TheMsSupportedVersion = TVersionInfo.StringToVersion(
					TVersionInfo.TDefs.VersionSeparator,
					"12.0.21005.1"
				);
				string TheMs1 = TVersionCommon.GetWin32FileVersion(Wink + "msvcp120.dll");
				string TheMs2 = TVersionCommon.GetWin32FileVersion(Wink + "msvcr120.dll");
				TheTestVersion = TVersionInfo.StringToVersion(
					TVersionInfo.TDefs.VersionSeparator,
					TheMs1
				);
				TheTestVersion2 = TVersionInfo.StringToVersion(
					TVersionInfo.TDefs.VersionSeparator,
					TheMs2
				);
				// True only when neither parsed DLL version is below the parsed minimum, so one
				// older DLL is enough to fail.
				Result = !(
					TheTestVersion < TheMsSupportedVersion ||
					TheTestVersion2 < TheMsSupportedVersion
				);
			}
			return Result;
		}
	} // TCPlusPlusVersion
} // PelveMex
