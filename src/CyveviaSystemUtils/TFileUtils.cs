// CyveviaSystemUtils: the in-house file and system helpers. Written here from their callers, only what they call.
using System.IO;

namespace CyveviaSystemUtils
{
	public static class TFileUtils
	{
		/// <summary>A name that a file can have (not empty, no invalid characters), in Path when given, which must exist.</summary>
		public static bool IsValidFileName(string FileName, string Path)
		{
			return !string.IsNullOrEmpty(FileName) && FileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
				&& FileName.Trim('.', ' ').Length > 0 && (string.IsNullOrEmpty(Path) || Directory.Exists(Path));
		}
	}
}

namespace CyveviaSystemUtils.Units
{
	public sealed class CyveviaSystemUtils { }
}
