/*
 * Implements a file archive over a plain folder: files live under the root path joined with the
 * archive name, and a metadata file in that folder records which files belong to which logical
 * file directory. The constructor loads that metadata, and every successful OpenOutputStream adds
 * the written file to it in memory, but the metadata file is only rewritten by SaveMetaData. The
 * XML, text and bulk-copy helpers all go through OpenInputStream or OpenOutputStream and then the
 * matching Close call.
 */
using FileArchiveInterface;

using System;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace DirectoryArchiveUnit
{
	public partial class TDirectoryArchive : IFileArchive, IDisposable
	{
		private const ushort FileOpenReadMode = 0;
		private const ushort FileCreateMode = 0xFFFF;
		private const int AnyFileAttributes = 63;

		/// <summary>
		/// Held without a trailing backslash, so paths built by joining with "\\" never get a
		/// doubled separator.
		/// </summary>
		internal string FRootPath;
		internal string FArchiveName;
		internal TFileArchiveMetaData FMetaData;
		/// <summary>
		/// When false, every logical directory shares the archive folder itself and FileDirName
		/// only groups files in the metadata.
		/// </summary>
		internal bool FStoreFilesInFileDir;
		protected internal bool Disposed_;
		/// <summary>
		/// Example: with the flag on, ("rep1", "a.xml") gives "rep1\a.xml"; with it off, or with an
		/// empty FileDirName, it gives "a.xml".
		/// </summary>
		internal string GetRelativeFilePath(string FileDirName, string FileName)
		{
			string result = "";
			if (FStoreFilesInFileDir && !string.IsNullOrEmpty(FileDirName))
			{
				result = FileDirName + "\\" + FileName;
			}
			else
			{
				result = FileName;
			}
			return result;
		}

		public TDirectoryArchive(string RootPath, string ArchiveName, string MetaDataFileName)
		{
			// The metadata object must exist before LoadMetaData runs, because that method clears
			// it and reads its FileName.
			FMetaData = new TFileArchiveMetaData(MetaDataFileName);
			FRootPath = SysUtils.ExcludeTrailingBackslash(RootPath);
			// Set before LoadMetaData so that a value stored in the metadata file replaces this
			// default.
			FStoreFilesInFileDir = false;
			FArchiveName = ArchiveName;
			LoadMetaData();
		}
		public virtual void Dispose()
		{
			// The guard stops a second Dispose from freeing the metadata twice.
			if (!Disposed_)
			{
				FMetaData.Free();
				Disposed_ = true;
			}
		}
		public object GetAsObject()
		{
			return this;
		}

		public string RootPath
		{
			get
			{
				return FRootPath;
			}
			set
			{
				FRootPath = value;
			}
		}
		public string ArchiveName
		{
			get
			{
				return FArchiveName;
			}
			set
			{
				FArchiveName = value;
			}
		}
		public TFileArchiveMetaData MetaData
		{
			get
			{
				return FMetaData;
			}
		}
		public bool StoreFilesInFileDir
		{
			get
			{
				return FStoreFilesInFileDir;
			}
			set
			{
				FStoreFilesInFileDir = value;
			}
		}
		/// <summary>
		/// Example: root "C:\data" and archive "arch" give "C:\data\arch"; an empty archive name
		/// gives the root itself.
		/// </summary>
		public string GetArchivePath()
		{
			string result = "";
			if (string.IsNullOrEmpty(FArchiveName))
			{
				result = FRootPath;
			}
			else
			{
				result = FRootPath + "\\" + FArchiveName;
			}
			return result;
		}

		/// <summary>
		/// Only checks that the folder exists; nothing is created or locked, which is why
		/// CloseArchive has nothing to undo.
		/// </summary>
		public bool OpenArchive()
		{
			return SysUtils.DirectoryExists(GetArchivePath());
		}

		public bool CloseArchive()
		{
			return true;
		}
		public TStream OpenInputStream(string FileDirName, string FileName)
		{
			TStream result = null;
			// The full name is built before validation so that both error messages can report it.
			string name = GetArchivePath() + "\\" + GetRelativeFilePath(FileDirName, FileName);
			if (string.IsNullOrEmpty(GetArchivePath()) || string.IsNullOrEmpty(FileName))
			{
				throw new System.Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenInput_ErrMsg, new object[] { name }));
			}
			try
			{
				result = new TFileStream(name, FileOpenReadMode);
			}
			catch (System.Exception)
			{
				// Any failure to open is replaced by one exception carrying the path, so callers
				// see the same message whatever the cause.
				throw new System.Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenInput_ErrMsg, new object[] { name }));
			}
			return result;
		}

		public TStream OpenOutputStream(string FileDirName, string FileName)
		{
			TStream result = null;
			TFileArchiveMetaDataItem Item = null;
			string Path = GetArchivePath();
			if (string.IsNullOrEmpty(Path) || string.IsNullOrEmpty(FileName))
			{
				throw new System.Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenOutput_ErrMsg, new object[] { Path }));
			}
			if (FStoreFilesInFileDir && !string.IsNullOrEmpty(FileDirName))
			{
				Path = Path + "\\" + FileDirName;
			}
			// CreateDir makes a single folder level, so its parent must already exist; its result
			// is unchecked, and a failure shows up as the TFileStream exception below.
			if (!SysUtils.DirectoryExists(Path))
			{
				SysUtils.CreateDir(Path);
			}
			Path = Path + "\\" + FileName;
			try
			{
				result = new TFileStream(Path, FileCreateMode);
			}
			catch (System.Exception)
			{
				throw new System.Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenOutput_ErrMsg, new object[] { Path }));
			}
			// The file is recorded only after its stream opened, under FileDirName even when the
			// flag keeps it out of a subfolder; this change stays in memory until SaveMetaData.
			Item = FMetaData.Find(FileDirName);
			if (Item == null)
			{
				Item = new TFileArchiveMetaDataItem(FileDirName, FileName);
				FMetaData.AddOrFree(Item);
			}
			else
			{
				Item.AddFiles(FileName);
			}
			return result;
		}

		public void CloseInputStream(TStream Stream, string FileDirName, string FileName)
		{
			if (Stream != null)
			{
				// FreeAndNil clears only this local copy, so the caller's variable still refers to
				// the freed stream.
				object Object_ = Stream;
				SysUtils.FreeAndNil(ref Object_);
				Stream = Object_ as TStream;
			}
		}

		public void CloseOutputStream(TStream Stream, string FileDirName, string FileName)
		{
			if (Stream != null)
			{
				object Object_ = Stream;
				SysUtils.FreeAndNil(ref Object_);
				Stream = Object_ as TStream;
			}
		}

		public bool FileExists(string FileDirName, string FileName)
		{
			bool result = false;
			string Path = GetArchivePath() + "\\" + GetRelativeFilePath(FileDirName, FileName);
			result = SysUtils.FileExists(Path);
			return result;
		}

		public bool LoadMetaData()
		{
			TStream Stream = null;
			bool result = false;
			Stream = null;
			// Cleared first, so a missing or unreadable metadata file leaves empty metadata and a
			// false result.
			FMetaData.Clear();
			if (FileExists("", FMetaData.FileName))
			{
				try
				{
					Stream = OpenInputStream("", FMetaData.FileName);
					if (Stream != null)
					{
						result = FMetaData.Load(Stream);
						// The stored property decides where files are looked up from now on,
						// overriding the constructor's default.
						FStoreFilesInFileDir = FMetaData.Properties.IsSet("storeFilesInFileDir", true);
					}
				}
				catch (System.Exception)
				{
				}
			}
			if (Stream != null)
			{
				CloseInputStream(Stream, "", FMetaData.FileName);
			}
			return result;
		}

		public bool SaveMetaData()
		{
			TStream Stream = null;
			bool result = false;
			Stream = null;
			try
			{
				// Set before opening the stream so that the value written matches the current
				// flag.
				FMetaData.Properties.SetProperty("storeFilesInFileDir", FStoreFilesInFileDir);
				// Opening goes through OpenOutputStream, so the metadata file adds itself to the
				// metadata under the empty directory name before Save runs.
				Stream = OpenOutputStream("", FMetaData.FileName);
				if (Stream != null)
				{
					result = FMetaData.Save(Stream);
				}
			}
			catch (System.Exception)
			{
			}
			// Runs even when opening failed; a null stream is ignored by CloseOutputStream.
			CloseOutputStream(Stream, "", FMetaData.FileName);
			return result;
		}

		public bool LoadObjectFromXmlFile(string FileDirName, string FileName, TLoadObjectFromXmlEvent LoadObjectFromXmlEvent, ref object Obj)
		{
			TStream Stream = null;
			bool result = false;
			Stream = null;
			// Reading is refused unless FileDirName is known to the metadata. Exceptions from
			// opening or parsing reach the caller, but the finally block still closes the stream.
			if (((FMetaData != null) || (LoadMetaData())) && FMetaData.Find(FileDirName) != null)
			{
				try
				{
					Stream = OpenInputStream(FileDirName, FileName);
					IXMLDocument Document = new TXMLDocument(null);
					Document.SetOptions(default(TXMLDocOptions));
					Document.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
					Document.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
					if (LoadObjectFromXmlEvent != null)
					{
						LoadObjectFromXmlEvent(Document, ref Obj);
					}
					// True whenever parsing succeeded, even with no event to consume the document.
					result = true;
				}
				finally
				{
					CloseInputStream(Stream, FileDirName, FileName);
				}
			}
			return result;
		}

		public bool SaveObjectToXmlFile(string FileDirName, string FileName, TSaveObjectToXmlEvent SaveObjectToXmlEvent, object Obj, bool DeleteFileDir)
		{
			TStream Stream = null;
			bool result = false;
			Stream = null;
			try
			{
				IXMLDocument Document = new TXMLDocument(null);
				Document.SetOptions(default(TXMLDocOptions));
				Document.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
				Document.SetActive(true);
				Document.SetEncoding("ISO-8859-1");
				// This call replaces the options set above, leaving only auto-indent.
				Document.SetOptions((TXMLDocOptions)(1 << (int)TXMLDocOption.doNodeAutoIndent));
				string Path = GetRelativeFilePath(FileDirName, FileName);
				// With DeleteFileDir, every file of this directory and its metadata entry are
				// removed before writing; if DeleteFiles fails, the save aborts with an exception.
				if (DeleteFileDir && FMetaData.Find(FileDirName) != null && !DeleteFiles(FileDirName, ""))
				{
					throw new System.Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.FileArchive_SaveXmlDelete_ErrMsg, new object[] { Path }));
				}
				if (SaveObjectToXmlEvent != null)
				{
					SaveObjectToXmlEvent(FileDirName, Obj, ref Document);
				}
				// The stream is opened only after the event has filled the document, so an
				// exception in the event leaves any existing file untouched.
				Stream = OpenOutputStream(FileDirName, FileName);
				Document.SaveToStream(Stream);
				result = true;
			}
			finally
			{
				CloseOutputStream(Stream, FileDirName, FileName);
			}
			return result;
		}

		public bool LoadTextFile(string FileDirName, string FileName, ref TStringList TextList)
		{
			TStream Stream = null;
			bool result = false;
			// A missing file or a null list returns false rather than throwing.
			if (!FileExists(FileDirName, FileName) || TextList == null)
			{
				return result;
			}
			Stream = null;
			try
			{
				Stream = OpenInputStream(FileDirName, FileName);
				if (Stream != null)
				{
					TextList.LoadFromStream(Stream);
					result = true;
				}
			}
			finally
			{
				CloseInputStream(Stream, FileDirName, FileName);
			}
			return result;
		}

		public bool SaveTextFile(string FileDirName, string FileName, TStringList TextList)
		{
			TStream Stream = null;
			bool result = false;
			if (TextList != null)
			{
				Stream = null;
				try
				{
					Stream = OpenOutputStream(FileDirName, FileName);
					if (Stream != null)
					{
						TextList.SaveToStream(Stream);
						result = true;
					}
				}
				finally
				{
					CloseOutputStream(Stream, FileDirName, FileName);
				}
			}
			return result;
		}

		public bool SaveFiles(string FileDirName, string FromDirName, string FileExtension)
		{
			TStream Stream = null;
			TStringList IL = null;
			bool result = false;
			TSearchRec SearchRec = default(TSearchRec);
			string Extension = "";
			// Changes the process's current directory and does not restore it; if the change
			// fails, the result is false.
			if (SysUtils.SetCurrentDir(FromDirName))
			{
				Extension = FileExtension;
				// Normalises the extension, e.g. "xml" becomes ".xml", and ".xml" stays as it is.
				if (Borland.Delphi.Units.System.Pos(".", Extension) != 1)
				{
					Extension = "." + Extension;
				}
				if (SysUtils.FindFirst("*" + Extension, AnyFileAttributes, ref SearchRec) == 0)
				{
					IL = new TStringList();
					try
					{
						do
						{
							// The wildcard search can also return names whose extension only
							// begins with Extension, so an exact, case-insensitive comparison
							// filters them out.
							if (SysUtils.SameText(SysUtils.ExtractFileExt(SearchRec.Name), Extension))
							{
								IL.LoadFromFile(FromDirName + "\\" + SearchRec.Name);
								// Each copy goes through OpenOutputStream, so every copied file is
								// also registered under FileDirName.
								Stream = OpenOutputStream(FileDirName, SearchRec.Name);
								IL.SaveToStream(Stream);
								CloseOutputStream(Stream, FileDirName, SearchRec.Name);
							}
						}
						while (SysUtils.FindNext(ref SearchRec) == 0);
						result = true;
					}
					finally
					{
						SysUtils.FindClose(ref SearchRec);
						IL.Free();
					}
				}
				else
				{
					// Finding no matching file still counts as success.
					result = true;
				}
			}
			return result;
		}

		public bool DeleteFiles(string FileDirName, string FileName = "")
		{
			TFileArchiveMetaDataItem Item = null;
			int i = 0;
			bool result = false;
			// A directory unknown to the metadata returns false, even if matching files exist on
			// disk.
			Item = FMetaData.Find(FileDirName);
			if (Item != null)
			{
				try
				{
					string FilePath = null;
					if (!string.IsNullOrEmpty(FileName))
					{
						FilePath = GetArchivePath() + "\\" + GetRelativeFilePath(FileDirName, FileName);
						if (SysUtils.FileExists(FilePath))
						{
							SysUtils.DeleteFile(FilePath);
						}
						Item.RemoveFiles(FileName);
						// The directory entry is dropped once its last file is removed; any
						// physical subfolder is left in place.
						if (Item.Files.Count == 0)
						{
							FMetaData.Remove(FileDirName);
						}
					}
					else
					{
						for (i = 0; i < Item.Files.Count; i++)
						{
							FilePath = GetArchivePath() + "\\" + GetRelativeFilePath(FileDirName, Item.Files[i]);
							if (SysUtils.FileExists(FilePath))
							{
								SysUtils.DeleteFile(FilePath);
							}
						}
						// Deletes every listed file and then forgets the directory. Exceptions are
						// swallowed and give false, and nothing here saves the metadata.
						FMetaData.Remove(FileDirName);
					}
					result = true;
				}
				catch (System.Exception)
				{
				}
			}
			return result;
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	} // class TDirectoryArchive

    // --------------------------------------------------------------------------

} //namespace DirectoryArchiveUnit
