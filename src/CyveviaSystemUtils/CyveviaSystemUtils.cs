// CyveviaSystemUtils: the program's file, string and stream helpers. Temp files live in a folder of their own
// per session (the program's run) under the system temp folder; TAuditApp locks each session's folder with a
// file named after SessionSubPath in GetTempPath("SessionLocks", true) and removes folders of ended sessions.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;

namespace CyveviaSystemUtils
{
	public static class TFileUtils
	{
		public enum TSpecialFolder { sfPersonal = 5, sfAppData = 26, sfLocalAppData = 28, sfCommonApplicationData = 35 }

		/// <summary>The name of this session's own temp folder (and of its lock file).</summary>
		public static readonly string SessionSubPath = "S" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();

		static readonly char[] InvalidChars = "\\/:*?\"<>|".ToCharArray().Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

		static string WithDelimiter(string S) => S.EndsWith(Path.DirectorySeparatorChar.ToString()) ? S : S + Path.DirectorySeparatorChar;

		/// <summary>The session's temp folder, or SubPath in it; with FromRoot, SubPath in the system temp folder.
		/// The folder is created; the result ends in a delimiter.</summary>
		public static string GetTempPath(string SubPath = "", bool FromRoot = false)
		{
			string Result = WithDelimiter(Path.GetTempPath());
			if (!FromRoot) Result = WithDelimiter(Result + SessionSubPath);
			if (!string.IsNullOrEmpty(SubPath)) Result = WithDelimiter(Result + SubPath);
			Directory.CreateDirectory(Result);
			return Result;
		}

		/// <summary>A new unique name in the session's temp folder; with Create the (empty) file is made, so the name
		/// stays reserved; without, nothing exists under the name (callers may make a folder of it).</summary>
		public static string GetTempFileName(bool Create, string Ext = "") => GetTempFileName("~", Ext, Create);

		public static string GetTempFileName(string Prefix, string Ext, bool Create)
		{
			Ext = string.IsNullOrEmpty(Ext) ? ".tmp" : Ext.StartsWith(".") ? Ext : "." + Ext;
			string Result;
			do Result = GetTempPath() + Prefix + Guid.NewGuid().ToString("N").Substring(0, 8) + Ext;
			while (File.Exists(Result) || Directory.Exists(Result));
			if (Create) File.Create(Result).Dispose();
			return Result;
		}

		/// <summary>Replaces %NAME% by the environment variable's value.</summary>
		public static void ExpandEnvironmentVariable(ref string Value) { Value = Environment.ExpandEnvironmentVariables(Value ?? ""); }

		/// <summary>Trims and expands the path and ends it in a delimiter; true when it names an existing folder.</summary>
		public static bool CorrectPath(ref string APath)
		{
			string S = (APath ?? "").Trim();
			ExpandEnvironmentVariable(ref S);
			if (S == "" || S.IndexOfAny(Path.GetInvalidPathChars()) >= 0) return false;
			APath = WithDelimiter(S);
			return Directory.Exists(APath);
		}

		/// <summary>A file name (without folder) that Windows and this system accept, whose full path stays short
		/// enough.</summary>
		public static bool IsValidFileName(string FileName, string Dir)
		{
			string S = FileName ?? "";
			return S.Trim() != "" && S.IndexOfAny(InvalidChars) < 0 && !S.EndsWith(".") && !S.EndsWith(" ")
				&& ((Dir ?? "").Length + S.Length) < 260;
		}

		public static string MakeFileNameValid(string FileName) => new string((FileName ?? "").Select(c => InvalidChars.Contains(c) ? '_' : c).ToArray()).Trim().TrimEnd('.');

		/// <summary>With Replace, illegal characters become '_' (the name is rewritten); false when no valid name is left.</summary>
		public static bool FileNameIsValid(ref string FileName, byte LegalType, bool Replace, bool Trim, bool AllowLong)
		{
			string S = Trim ? (FileName ?? "").Trim() : FileName ?? "";
			if (Replace) S = MakeFileNameValid(S);
			if (!AllowLong && S.Length > 255) S = S.Substring(0, 255);
			FileName = S;
			return IsValidFileName(S, "");
		}

		/// <summary>Deletes the file or the folder with its contents (this system has no recycle bin).</summary>
		public static bool MoveToRecycleBinOrDelete(bool ToRecycleBin, string FileOrDir)
		{
			bool FileError = false;
			return MoveToRecycleBinOrDelete(ToRecycleBin, FileOrDir, ref FileError);
		}

		public static bool MoveToRecycleBinOrDelete(bool ToRecycleBin, string FileOrDir, ref bool FileError)
		{
			try
			{
				string S = (FileOrDir ?? "").TrimEnd('\\', '/');
				if (File.Exists(S)) File.Delete(S);
				else if (Directory.Exists(S)) Directory.Delete(S, true);
				else return false;
				FileError = false;
				return true;
			}
			catch (Exception) { FileError = true; return false; }
		}

		/// <summary>The program's folder, ending in a delimiter.</summary>
		public static string GetModulePath() => WithDelimiter(AppDomain.CurrentDomain.BaseDirectory);

		/// <summary>A shell folder by its CSIDL number (no trailing delimiter).</summary>
		public static string GetSpecialFolder(int CSIDL)
		{
			switch (CSIDL)
			{
				case 5: return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				case 28: return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				case 35: return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				default: return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			}
		}

		public static string GetSpecialFolder(TSpecialFolder Folder) => GetSpecialFolder((int)Folder);

		public static string GetWindowsFolder(bool TrailingDelimiter)
		{
			string S = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
			if (S == "") S = Path.GetPathRoot(Path.GetTempPath());
			if (S.TrimEnd(Path.DirectorySeparatorChar) == "") S = Path.GetTempPath(); // no Windows folder here: a folder whose first two characters callers take as its drive
			return TrailingDelimiter ? WithDelimiter(S) : S.TrimEnd(Path.DirectorySeparatorChar);
		}

		static DriveInfo Drive(char Letter) { try { return new DriveInfo(Letter + ":\\"); } catch (Exception) { return null; } }

		public static bool IsDiskReady(char Letter) { try { return Drive(Letter)?.IsReady ?? false; } catch (Exception) { return false; } }

		public static bool IsRemovableDisk(char Letter) { try { return Drive(Letter)?.DriveType == DriveType.Removable; } catch (Exception) { return false; } }

		public static string FirstFixedDisk() => DriveInfo.GetDrives().FirstOrDefault(d => d.DriveType == DriveType.Fixed)?.Name ?? Path.GetPathRoot(Path.GetTempPath());

		/// <summary>Adds to List the files in APath matching IncludeMask and none of ExcludeMask (masks separated by ';').</summary>
		public static void GetFilesInDirectory(string APath, string IncludeMask, string ExcludeMask, TStrings List, bool FullPath, bool Recursive)
		{
			if (!Directory.Exists(APath)) return;
			string[] Masks(string M) => (M ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
			var Include = Masks(IncludeMask).DefaultIfEmpty("*.*").ToArray(); var Exclude = Masks(ExcludeMask);
			foreach (string F in Include.SelectMany(m => Directory.GetFiles(APath, m, Recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)).Distinct().OrderBy(f => f))
				if (!Exclude.Any(m => Directory.GetFiles(Path.GetDirectoryName(F), m).Contains(F)))
					List.Add(FullPath ? F : Path.GetFileName(F));
		}
	}

	public static class TStringUtils
	{
		public static string UrlEncode(string S) => Uri.EscapeDataString(S ?? "");

		public static string DeleteControlCharacters(string S) => new string((S ?? "").Where(c => c >= ' ').ToArray());

		/// <summary>Compares as numbers when both are numbers, else as text.</summary>
		public static int AnsiCompareStrAsNumbers(string S1, string S2)
		{
			if (decimal.TryParse(S1, out decimal D1) && decimal.TryParse(S2, out decimal D2)) return D1.CompareTo(D2);
			return string.Compare(S1, S2, StringComparison.CurrentCulture);
		}
	}

	/// <summary>Strings in the program's binary streams. A string is its length in bytes (4 bytes) and then its
	/// characters in the system code page (the Delf engine reads and writes its messages' strings so: 045's
	/// BParam); a short string is one length byte and its ANSI characters.</summary>
	public static class TStreamHelper
	{
		public static void WriteString(Stream Stream, string S)
		{
			byte[] B = Encoding.Default.GetBytes(S ?? "");
			Stream.Write(BitConverter.GetBytes(B.Length), 0, 4);
			Stream.Write(B, 0, B.Length);
		}

		public static string ReadString(Stream Stream)
		{
			int Len = BitConverter.ToInt32(ReadBytes(Stream, 4), 0);
			if (Len < 0) throw new EReadError("Stream read error");
			return Encoding.Default.GetString(ReadBytes(Stream, Len));
		}

		public static void WriteShortString(Stream Stream, ShortString S)
		{
			byte[] B = S.Data ?? new byte[0];
			int Len = Math.Min(B.Length, 255);
			Stream.WriteByte((byte)Len);
			Stream.Write(B, 0, Len);
		}

		public static ShortString ReadShortString(Stream Stream) => new ShortString { Data = ReadBytes(Stream, ReadBytes(Stream, 1)[0]) };

		public static void WriteText(Stream Stream, AnsiString S) { byte[] B = S.Data ?? new byte[0]; Stream.Write(B, 0, B.Length); }

		public static void WriteText(Stream Stream, string S) => WriteText(Stream, (AnsiString)S);

		/// <summary>Writes the text and a line break (CR LF).</summary>
		public static void WriteTextLine(Stream Stream, AnsiString S) { WriteText(Stream, S); Stream.Write(new byte[] { 13, 10 }, 0, 2); }

		public static void WriteTextLine(Stream Stream, string S) => WriteTextLine(Stream, (AnsiString)S);

		static byte[] ReadBytes(Stream Stream, int Count)
		{
			byte[] B = new byte[Count];
			for (int Done = 0, N; Done < Count; Done += N)
				if ((N = Stream.Read(B, Done, Count - Done)) <= 0) throw new EReadError("Stream read error");
			return B;
		}
	}
}

namespace CyveviaSystemUtils.Units
{
	public sealed class CyveviaSystemUtils { }
}
