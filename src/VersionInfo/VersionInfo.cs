// VersionInfo: version numbers "major.minor.release.build" as one comparable number (038 compares DLL versions).
namespace VersionInfo
{
	public class TVersionInfo
	{
		public class TDefs { public const char VersionSeparator = '.'; }

		/// <summary>Up to four parts of 16 bits each, major first, so a later version is a larger number; missing parts are 0.</summary>
		public static long StringToVersion(char Separator, string Version)
		{
			string[] parts = (Version ?? "").Split(Separator);
			long Result = 0;
			for (int i = 0; i < 4; i++)
			{
				ushort n = 0;
				if (i < parts.Length) ushort.TryParse(parts[i].Trim(), out n);
				Result = (Result << 16) | n;
			}
			return Result;
		}
	}
}

namespace VersionInfo.Units
{
	/// <summary>Unit class of VersionInfo (its initialisation is empty).</summary>
	public sealed class VersionInfo { }
}
