/*
 * Reads data-access component version strings from the Software\Microsoft\DataAccess registry key,
 * one method for the FullInstallVer value and one for Version. Each opens the key without creating
 * it, reads the value only if it is present, and returns an empty string when the key or value is
 * missing.
 */
using System;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace ValleRio
{
	[Borland.Delphi.TUnitNameAttribute("ValleRio")]
	public partial class TDacVersion
	{
		public static string GetMDacFullInstallVer()
		{
			TRegistry TheReg;
			string Result = SysUtils.EmptyStr;
			TheReg = new TRegistry(131097);
			try {
				TheReg.RootKey = new IntPtr(unchecked((int)2147483650u));
				if (TheReg.OpenKey("Software\\Microsoft\\DataAccess", false)) {
					try {
						if (TheReg.ValueExists("FullInstallVer")) {
							Result = TheReg.ReadString("FullInstallVer");
						}
					} finally {
						// The inner finally closes the key and the outer one frees the TRegistry,
						// so both are released even if reading throws.
						TheReg.CloseKey();
					} // end of try
				}
			} finally {
				TheReg.Free();
			} // end of try
			return Result;
		}

		public static string GetMDacVersion()
		{
			TRegistry TheReg;
			string Result = SysUtils.EmptyStr;
			TheReg = new TRegistry(131097);
			try {
				TheReg.RootKey = new IntPtr(unchecked((int)2147483650u));
				if (TheReg.OpenKey("Software\\Microsoft\\DataAccess", false)) {
					try {
						if (TheReg.ValueExists("Version")) {
							Result = TheReg.ReadString("Version");
						}
					} finally {
						// Same close-then-free order as GetMDacFullInstallVer, keeping the key
						// closed before the registry object is freed.
						TheReg.CloseKey();
					} // end of try
				}
			} finally {
				TheReg.Free();
			} // end of try
			return Result;
		}
	} // TDacVersion
} // ValleRio
