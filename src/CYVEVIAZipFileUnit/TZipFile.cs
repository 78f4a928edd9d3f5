// CYVEVIAZipFileUnit: the zip archives, password-protected, that project files, templates, queries and
// reports live in. Reads and writes real zip files through SharpZipLib (entries encrypted with Password).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace CYVEVIAZipFileUnit
{
	public interface IZipFile
	{
		string Name { get; set; }
		string Password { get; set; }
		string Comment { get; set; }
		/// <summary>With UseCache, Zip keeps the entries until ZipCachedEntries (or Close) writes them together.</summary>
		bool UseCache { get; set; }
		int Count { get; }
		bool IsEncrypted { get; }
		ZipEntry get_Entry(int Index);
		/// <summary>Opens an archive; it is created by the first write when it does not exist.</summary>
		void Open(string FileName, bool ReadOnly);
		void Close();
		bool EntryExists(string EntryName);
		/// <summary>Writes the entry's contents into Stream at its position; the position ends after them.</summary>
		void UnZip(Stream Stream, string EntryName);
		/// <summary>Writes the entry's contents into the file FileName (made or overwritten).</summary>
		void UnZip(string FileName, string EntryName);
		void UnZip(string Folder);
		/// <summary>Stores the whole of Stream as the entry, replacing one of the same name.</summary>
		void Zip(Stream Stream, string EntryName);
		/// <summary>Stores a file from disk under its own name.</summary>
		void Zip(string FileName);
		void Delete(string EntryName);
		void ZipCachedEntries();
		void CommitUpdate();
		bool TestPassword(string Password);
	}

	public static class TZipFileFactory
	{
		public static IZipFile GetZipFile() { return new TZipFile(); }
		public static IZipFile GetZipFile(string FileName) { var z = new TZipFile(); z.Open(FileName, false); return z; }
	}

	class TZipFile : IZipFile
	{
		string FName, FPassword = "", FComment;
		bool FReadOnly;
		ZipFile FZip;
		readonly Dictionary<string, byte[]> FCache = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

		public string Name { get => FName; set => FName = value; }
		public bool UseCache { get; set; }
		public string Password { get { return FPassword; } set { FPassword = value ?? ""; if (FZip != null) FZip.Password = Pw(FPassword); } }
		public string Comment
		{
			get { return FComment ?? FZip?.ZipFileComment ?? ""; }
			set { FComment = value ?? ""; if (FZip != null) Update(z => z.SetComment(FComment)); }
		}
		public int Count => (int)(FZip?.Count ?? 0);
		public bool IsEncrypted => FZip != null && FZip.Cast<ZipEntry>().Any(e => e.IsCrypted);
		public ZipEntry get_Entry(int Index) { return FZip[Index]; }

		static string Pw(string p) => string.IsNullOrEmpty(p) ? null : p;

		public void Open(string FileName, bool ReadOnly)
		{
			Close();
			FName = FileName; FReadOnly = ReadOnly; FComment = null;
			if (File.Exists(FileName) && new FileInfo(FileName).Length > 0) Load(); // an empty file (created with fmCreate) is an empty archive
			else if (ReadOnly) throw new FileNotFoundException("Zip file not found", FileName);
		}

		void Load()
		{
			// read access only: updates are written through a temporary file, so other readers of the archive are not locked out
			FZip = new ZipFile(File.Open(FName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)) { Password = Pw(FPassword) };
		}

		public void Close()
		{
			if (FZip == null && FCache.Count == 0) return;
			ZipCachedEntries();
			FZip?.Close();
			FZip = null;
		}

		public bool EntryExists(string EntryName)
		{
			return FCache.ContainsKey(EntryName) || (FZip != null && FZip.FindEntry(EntryName, true) >= 0);
		}

		public void UnZip(Stream Stream, string EntryName)
		{
			byte[] b;
			if (FCache.TryGetValue(EntryName, out b)) { Stream.Write(b, 0, b.Length); return; }
			int i = FZip == null ? -1 : FZip.FindEntry(EntryName, true);
			if (i < 0) throw NotFound(EntryName); // as the library: callers take the exception as "does not exist"
			using (var s = FZip.GetInputStream(i)) s.CopyTo(Stream);
		}

		ZipException NotFound(string EntryName) => new ZipException("\"" + EntryName + "\" does not exist in " + FName);

		public void UnZip(string FileName, string EntryName)
		{
			if (!EntryExists(EntryName)) throw NotFound(EntryName);
			using (var f = File.Create(FileName)) UnZip(f, EntryName);
		}
		/// <summary>Unpacks every entry into Folder (sub-folders as the entry names give them).</summary>
		public void UnZip(string Folder)
		{
			foreach (ZipEntry e in FZip?.Cast<ZipEntry>().Where(e => e.IsFile).ToList() ?? new List<ZipEntry>())
			{ string f = Path.Combine(Folder, e.Name); Directory.CreateDirectory(Path.GetDirectoryName(f)); UnZip(f, e.Name); }
		}

		public void Zip(Stream Stream, string EntryName)
		{
			var m = new MemoryStream();
			long p = Stream.Position;
			Stream.Position = 0; Stream.CopyTo(m); Stream.Position = p;
			FCache[EntryName] = m.ToArray();
			if (!UseCache) ZipCachedEntries();
		}

		public void Zip(string FileName)
		{
			using (var f = File.OpenRead(FileName)) Zip(f, Path.GetFileName(FileName));
		}

		public void Delete(string EntryName)
		{
			FCache.Remove(EntryName);
			if (FZip != null && FZip.FindEntry(EntryName, true) >= 0) Update(z => z.Delete(z.GetEntry(EntryName)));
		}

		public void CommitUpdate() { ZipCachedEntries(); }

		public void ZipCachedEntries()
		{
			if (FCache.Count == 0) return;
			var entries = FCache.ToList();
			FCache.Clear();
			Update(z =>
			{
				foreach (var e in entries)
				{
					var entry = new ZipEntry(ZipEntry.CleanName(e.Key)) { DateTime = DateTime.Now, CompressionMethod = CompressionMethod.Deflated };
					z.Add(new Source(e.Value), entry);
				}
			});
		}

		/// <summary>Changes the archive (creating it first when it does not exist) in one update.</summary>
		void Update(Action<ZipFile> Change)
		{
			if (FReadOnly) throw new IOException("Zip file " + FName + " is open for reading only");
			if (FZip == null)
			{
				var dir = Path.GetDirectoryName(Path.GetFullPath(FName));
				Directory.CreateDirectory(dir);
				using (var z = ZipFile.Create(FName)) { z.BeginUpdate(); if (FComment != null) z.SetComment(FComment); z.CommitUpdate(); }
				Load();
			}
			FZip.BeginUpdate();
			Change(FZip);
			FZip.CommitUpdate();
			// SharpZipLib reopens the written file unshared; Delphi callers drop an archive without closing it
			// and open the file again (as an interface's release closed it), so it is opened shared again.
			FZip.Close(); Load();
		}

		public bool TestPassword(string Password)
		{
			var e = FZip?.Cast<ZipEntry>().FirstOrDefault(x => x.IsCrypted && x.IsFile);
			if (e == null) return true;
						try
			{
				FZip.Password = Pw(Password);
				using (var s = FZip.GetInputStream(e)) s.CopyTo(Stream.Null);
				return true;
			}
			catch (ZipException) { return false; }
			finally { FZip.Password = Pw(FPassword); }
		}

		class Source : IStaticDataSource
		{
			readonly byte[] FData;
			public Source(byte[] Data) { FData = Data; }
			public Stream GetSource() => new MemoryStream(FData);
		}
	}
}

namespace CYVEVIAZipFileUnit.Units
{
	public sealed class CYVEVIAZipFileUnit { }
}
