/*
 * Reports the version string of msjet40.dll in the system folder, or an empty string when that
 * file is absent or its version cannot be read.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using GarlaRia;

namespace LorneRa
{
	[Borland.Delphi.TUnitNameAttribute("LorneRa")]
	public partial class TJetVersion
	{
		public static string GetMsJet4Version()
		{
			string Result = SysUtils.EmptyStr;
			string JetDll = SysUtils.IncludeTrailingPathDelimiter(TVersionCommon.GetWindowsSystemFolder()) + "msjet40.dll";
			if (SysUtils.FileExists(JetDll)) {
				Result = TVersionCommon.GetWin32FileVersion(JetDll);
			}
			return Result;
		}
	} // TJetVersion
} // LorneRa
