// 001: a path split as Pascal's FSplit: its directory (with the drive and the trailing delimiter), its file name
// without the extension, and the extension (with its dot).
namespace AuditBasicUnit
{
	partial class TAuditBasic
	{
		public static void PathSplit(string Path, ref string Dir, ref string Name, ref string Ext)
		{
			Dir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Path);
			Ext = Borland.Vcl.Units.SysUtils.ExtractFileExt(Path);
			Name = Borland.Vcl.Units.SysUtils.ExtractFileName(Path);
			Name = Name.Substring(0, Name.Length - Ext.Length);
		}
	}
}
