// 001: a path split into its drive, its directory (after the drive, with the trailing delimiter) and its file name.
namespace AuditBasicUnit
{
	partial class TAuditBasic
	{
		public static void PathSplit(string Path, ref string Drive, ref string Dir, ref string FileName)
		{
			Drive = Borland.Vcl.Units.SysUtils.ExtractFileDrive(Path);
			Dir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Path).Substring(Drive.Length);
			FileName = Borland.Vcl.Units.SysUtils.ExtractFileName(Path);
		}
	}
}
