/*
 * Stores named files inside one zip archive at RootPath\ArchiveName and hands them out as
 * in-memory streams. A metadata file inside the archive lists which files belong to each folder
 * name. Reads unzip a whole entry into a TMemoryStream. Writes hand out an empty TMemoryStream and
 * delete any old entry, and the data is only zipped in when CloseOutputStream runs. A stream call
 * that finds no open archive opens one and marks it as locally opened, and the matching close call
 * shuts it, so every open must be paired with its close; metadata changes stay in memory until
 * SaveMetaData writes them back.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using FileArchiveInterface;
using CYVEVIAZipFileUnit;

namespace ZipArchiveUnit
{
public partial class TZipArchive : IFileArchive, System.IDisposable
{
	internal string FRootPath;
	internal string FArchiveName;
	internal string FPassWord;
	/// <summary>
	/// Open archive handle, null while closed; the stream methods test it to decide whether they
	/// must open the archive themselves.
	/// </summary>
	internal IZipFile FZipFile;
	internal bool FMetaDataLoaded;
	internal TFileArchiveMetaData FMetaData;
	/// <summary>
	/// True only while OpenArchiveLocally opened the archive; the Close*Stream methods close the
	/// archive only in that case, and CloseArchive clears it.
	/// </summary>
	internal bool FLocallyOpened;
	/// <summary>
	/// When true, files of a non-empty folder are stored as "folder/file"; LoadMetaData can replace
	/// the constructor's default with the saved value.
	/// </summary>
	internal bool FStoreFilesInFileDir;
	internal bool FUseCache;
	protected internal bool Disposed_ = false;

	internal bool PasswordOk()
	{
		bool result;
		// Fails only when a non-empty password is set and an open archive holds entries, and then
		// only if that archive is not encrypted or TestPassword refuses the password. An empty
		// password, a closed archive or an empty archive pass.
		result = (!string.IsNullOrEmpty(FPassWord) && (FZipFile != null) && FZipFile.Count != 0 && (!FZipFile.IsEncrypted || !FZipFile.TestPassword(FPassWord))) ? false : true;
		return result;
	}

	internal string GetRelativeFilePath(/* [In] */ string FileDirName, /* [In] */ string FileName)
	{
		string result;
		// Folder "rep" and file "a.xml" give "rep/a.xml"; an empty folder or a cleared flag gives
		// just "a.xml", which keeps the metadata file at the top level.
		if (FStoreFilesInFileDir && !string.IsNullOrEmpty(FileDirName)) {
			result = FileDirName + "/" + FileName;
		}
		else {
			result = FileName;
		}
		return result;
	}

	internal bool OpenArchiveLocally()
	{
		bool result = OpenArchive();
		if (result) {
			// OpenArchive alone leaves this flag false, so only stream-level opens are closed by
			// the matching close call.
			FLocallyOpened = true;
		}
		return result;
	}

	public TZipArchive(/* [In] */ string RootPath, /* [In] */ string ArchiveName, /* [In] */ string MetaDataFileName, /* [In] */ string PassWord)
	{
		FMetaData = new TFileArchiveMetaData(MetaDataFileName);
		FRootPath = RootPath;
		if (!string.IsNullOrEmpty(ArchiveName)) {
			FArchiveName = ArchiveName;
		}
		else {
			FArchiveName = "archive.zip";
		}
		if (!string.IsNullOrEmpty(PassWord)) {
			FPassWord = PassWord;
		}
		else {
			FPassWord = "";
		}
		FZipFile = null;
		FLocallyOpened = false;
		FStoreFilesInFileDir = true;
		FUseCache = false;
		// Runs last because it needs the path, password and flag set above; it opens and closes
		// the archive and may overwrite FStoreFilesInFileDir.
		LoadMetaData();
	}

	public virtual void Dispose()
	{
		if (!Disposed_) {
			if ((FZipFile != null) && SysUtils.FileExists(this.GetArchivePath())) {
				CloseArchive();
			}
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
		  FRootPath=value;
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
		  FArchiveName=value;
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
		  FStoreFilesInFileDir=value;
		}
	}

	public string GetArchivePath()
	{
		// Root "data" and name "archive.zip" give "data\archive.zip".
		return FRootPath + "\\" + FArchiveName;
	}

	public bool OpenArchive()
	{
		bool result;
		// An archive that is already open is reused and FLocallyOpened is left unchanged.
		if ((FZipFile != null)) {
			result = true;
		}
		else {
			try {
				FZipFile = TZipFileFactory.GetZipFile(this.GetArchivePath());
				// Cache and password are copied at open time, so later changes to UseCache or
				// PassWord only affect the next open.
				FZipFile.UseCache = FUseCache;
				FZipFile.Password = FPassWord;
				if (!PasswordOk()) {
					// The empty exception only routes a rejected password into the catch, which
					// closes the handle and reports false instead of throwing.
					throw new Exception("");
				}
				result = true;
			}
			catch(Exception) {
				if (FZipFile != null) { FZipFile.Close(); }
				FZipFile = null;
				result = false;
			}
		}
		return result;
	}

	public bool CloseArchive()
	{
		bool result;
		if ((FZipFile == null)) {
			result = true;
		}
		else {
			try {
				// Cleared before closing, so local ownership ends even if the close throws; on
				// failure FZipFile stays set and false is returned.
				FLocallyOpened = false;
				if (FZipFile.UseCache) {
					FZipFile.ZipCachedEntries();
				}
				FZipFile.Close();
				FZipFile = null;
				result = true;
			}
			catch(Exception) {
				result = false;
			}
		}
		return result;
	}

	public TStream OpenInputStream(/* [In] */ string FileDirName, /* [In] */ string FileName)
	{
		TStream result;
		string RelativeFilePath = GetRelativeFilePath(FileDirName, FileName);
		// ErrMsg is switched at each failing step so the single catch reports the matching reason,
		// formatted with the relative path.
		string ErrMsg = ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenInput_ErrMsg;
		if (string.IsNullOrEmpty(FileName)) {
			throw new Exception(SysUtils.Format(ErrMsg, new object[] { RelativeFilePath }));
		}
		try {
			if ((FZipFile == null) && (((!this.OpenArchiveLocally())))) {
				ErrMsg = ReportGeneratorStrings.Units.ReportGeneratorStrings.FileArchive_Password_ErrMsg;
				throw new Exception("");
			}
			if ((!FZipFile.EntryExists(RelativeFilePath))) {
				ErrMsg = ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenInputNotFound_ErrMsg;
				throw new Exception("");
			}
			result = new TMemoryStream();
			// The whole entry is unzipped into memory, then rewound so the caller reads from the
			// start.
			FZipFile.UnZip(result, RelativeFilePath);
			result.Position = 0;
		}
		catch(Exception) {
			// Only an archive opened by this call is closed again; one the caller opened stays
			// open.
			if (FLocallyOpened) {
				CloseInputStream(null, FileDirName, FileName);
			}
			throw new Exception(SysUtils.Format(ErrMsg, new object[] { RelativeFilePath }));
		}
		return result;
	}

	public TStream OpenOutputStream(/* [In] */ string FileDirName, /* [In] */ string FileName)
	{
		TStream result;
		TFileArchiveMetaDataItem MetaDataItem;
		string RelativeFilePath = GetRelativeFilePath(FileDirName, FileName);
		string ErrMsg = ReportGeneratorStrings.Units.ReportGeneratorStrings.OpenOutput_ErrMsg;
		if (string.IsNullOrEmpty(FileName)) {
			throw new Exception(SysUtils.Format(ErrMsg, new object[] { RelativeFilePath }));
		}
		try {
			if ((FZipFile == null) && (((!this.OpenArchiveLocally())))) {
				ErrMsg = ReportGeneratorStrings.Units.ReportGeneratorStrings.FileArchive_Password_ErrMsg;
                throw new Exception("");
			}
			// The old entry is removed now because CloseOutputStream adds a fresh one from the
			// stream.
			if (FZipFile.EntryExists(RelativeFilePath)) {
				FZipFile.Delete(RelativeFilePath);
			}
			result = new TMemoryStream();
		}
		catch(Exception) {
			if (FLocallyOpened) {
				CloseOutputStream(null, FileDirName, FileName);
			}
			throw new Exception(SysUtils.Format(ErrMsg, new object[] { RelativeFilePath }));
		}
		// Registers the file under its folder name in the in-memory metadata, creating the folder
		// item on first use.
		MetaDataItem = FMetaData.Find(FileDirName);
		if ((MetaDataItem == null)) {
			MetaDataItem = new TFileArchiveMetaDataItem(FileDirName, FileName);
			FMetaData.AddOrFree(MetaDataItem);
		}
		else {
			MetaDataItem.AddFiles(FileName);
		}
		return result;
	}

	public void CloseInputStream(TStream Stream, /* [In] */ string FileDirName, /* [In] */ string FileName)
	{
		string RelativeFilePath = GetRelativeFilePath(FileDirName, FileName);
		if (Stream != null) {
			object StreamObject = Stream;
			SysUtils.FreeAndNil(ref StreamObject);
			Stream = StreamObject as TStream;
		}
		// The archive is closed only when a stream call opened it locally, and a failed close
		// throws.
		if (FZipFile != null && ((FLocallyOpened && (!this.CloseArchive())))) {
			throw new Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.CloseInput_ErrMsg, new object[] { RelativeFilePath }));
		}
	}

	public void CloseOutputStream(TStream Stream, /* [In] */ string FileDirName, /* [In] */ string FileName)
	{
		string RelativeFilePath = GetRelativeFilePath(FileDirName, FileName);
		if (Stream != null) {
			// Rewound so the whole written content is zipped under the relative path; the archive
			// must still be open here.
			Stream.Position = 0;
			FZipFile.Zip(Stream, RelativeFilePath);
			object StreamObject = Stream;
			SysUtils.FreeAndNil(ref StreamObject);
			Stream = StreamObject as TStream;
		}
		if (FZipFile != null && ((FLocallyOpened && (!this.CloseArchive())))) {
			throw new Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.CloseOutput_ErrMsg, new object[] { RelativeFilePath }));
		}
	}

	public bool FileExists(/* [In] */ string FileDirName, /* [In] */ string FileName)
	{
		bool result = false;
		if (!string.IsNullOrEmpty(FileName)) {
			string RelativeFilePath;
			if (FStoreFilesInFileDir && !string.IsNullOrEmpty(FileDirName)) {
				// Joins with "/" like GetRelativeFilePath, so for a folder "rep" and file "a.xml"
				// this tests "rep/a.xml", the entry the stream methods read and write.
				RelativeFilePath = FileDirName + "/" + FileName;
			}
			else {
				RelativeFilePath = FileName;
			}
			try {
				if ((FZipFile == null) && (((!this.OpenArchiveLocally())))) {
					result = false;
				}
				else {
					result = true;
				}
				if (result) {
					result = FZipFile.EntryExists(RelativeFilePath);
				}
			}
			finally {
				// The finally closes a locally opened archive even if EntryExists throws, leaving
				// the archive as it was found.
				if (FLocallyOpened) {
					this.CloseInputStream(null, FileDirName, FileName);
				}
			}
		}
		return result;
	}

	public bool LoadMetaData()
	{
		bool result;
		TStream Stream;
		result = false;
		Stream = null;
		// Cleared first, so a missing or unreadable metadata file leaves empty metadata and
		// returns false.
		FMetaData.Clear();
		// Folder "" keeps the metadata file at the top level under FMetaData.FileName, whatever
		// the layout flag.
		if ((this.FileExists("", FMetaData.FileName))) {
			try {
				Stream = this.OpenInputStream("", FMetaData.FileName);
				if (Stream != null) {
					result = FMetaData.Load(Stream);
					// Restores the layout flag that SaveMetaData stores under the same key.
					FStoreFilesInFileDir = FMetaData.Properties.IsSet("storeFilesInFileDir", true);
					FMetaDataLoaded = result;
				}
			}
			catch(Exception) {
			}
		}
		// The stream is freed and a locally opened archive closed after the try, whether or not
		// Load succeeded.
		if (Stream != null) {
			CloseInputStream(Stream, "", FMetaData.FileName);
		}
		return result;
	}

	public bool SaveMetaData()
	{
		bool result;
		TStream Stream;
		result = false;
		Stream = null;
		try {
			FMetaData.Properties.SetProperty("storeFilesInFileDir", FStoreFilesInFileDir);
			Stream = this.OpenOutputStream("", FMetaData.FileName);
			if (Stream != null) {
				result = FMetaData.Save(Stream);
			}
		}
		catch(Exception) {
		}
		// Sits outside the try, so a failure to zip or close throws instead of returning false.
		CloseOutputStream(Stream, "", FMetaData.FileName);
		return result;
	}

	public bool LoadObjectFromXmlFile(/* [In] */ string FileDirName, /* [In] */ string FileName, TLoadObjectFromXmlEvent LoadObjectFromXmlEvent, ref object Obj)
	{
		TStream stream;
		bool result = false;
		bool archiveLocallyOpened = false;
		stream = null;
		// The constructor sets FMetaData, so LoadMetaData is normally skipped here; only folders
		// already in the metadata are read, otherwise false is returned.
		if ((FMetaData != null) || this.LoadMetaData()) {
			if ((FMetaData.Find(FileDirName) != null)) {
				try {
					IXMLDocument XMLDocument;
					// Opening with OpenArchive keeps FLocallyOpened false, so OpenInputStream and
					// CloseInputStream leave the archive open and the finally closes it once.
					if ((FZipFile == null)) {
						if (this.OpenArchive()) {
							archiveLocallyOpened = true;
						}
						else {
							throw new Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.FileArchive_Password_ErrMsg, new object[] { this.GetRelativeFilePath(FileDirName, FileName) }));
						}
					}
					stream = this.OpenInputStream(FileDirName, FileName);
					XMLDocument = new TXMLDocument(default(System.ComponentModel.Component));
					XMLDocument.SetOptions(new TXMLDocOptions());
					XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
					XMLDocument.LoadFromStream(stream, TXMLEncodingType.xetUnknown);
					if (LoadObjectFromXmlEvent != null) {
						// The callback builds Obj from the parsed document; with no callback the
						// file is still parsed and true is returned.
						LoadObjectFromXmlEvent(XMLDocument, ref Obj);
					}
					result = true;
				}
				finally {
					// There is no catch, so errors propagate after the stream and the archive are
					// released.
					this.CloseInputStream(stream, FileDirName, FileName);
					if (archiveLocallyOpened) {
						this.CloseArchive();
					}
				}
			}
		}
		return result;
	}

	public bool SaveObjectToXmlFile(/* [In] */ string FileDirName, /* [In] */ string FileName, TSaveObjectToXmlEvent SaveObjectToXmlEvent, /* [In] */ object Obj, bool DeleteFileDir)
	{
		TStream stream;
		bool result = false;
		bool archiveLocallyOpened = false;
		stream = null;
		try {
			IXMLDocument XMLDocument;
			XMLDocument = new TXMLDocument(default(System.ComponentModel.Component));
			XMLDocument.SetOptions(new TXMLDocOptions());
			XMLDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
			XMLDocument.SetActive(true);
			XMLDocument.SetEncoding("ISO-8859-1");
			XMLDocument.SetOptions(TXMLDocOptions.doNodeAutoIndent);
			string StatusStateXmlFileName = this.GetRelativeFilePath(FileDirName, FileName);
			if ((FZipFile == null)) {
				if (this.OpenArchive()) {
					archiveLocallyOpened = true;
				}
				else {
					throw new Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.FileArchive_Password_ErrMsg, new object[] { StatusStateXmlFileName }));
				}
			}
			// With DeleteFileDir, the files already listed for the folder are deleted first; if a
			// registered folder cannot be cleared, the save is aborted.
			if ((DeleteFileDir && ((FMetaData.Find(FileDirName) != null) && !this.DeleteFiles(FileDirName, "")))) {
				throw new Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.FileArchive_SaveXmlDelete_ErrMsg, new object[] { StatusStateXmlFileName }));
			}
			if (SaveObjectToXmlEvent != null) {
				SaveObjectToXmlEvent(FileDirName, Obj, ref XMLDocument);
			}
			stream = this.OpenOutputStream(FileDirName, FileName);
			XMLDocument.SaveToStream(stream);
			result = true;
		}
		finally {
			// Zips the document into the archive; if an earlier step threw, stream is null and
			// nothing is written.
			this.CloseOutputStream(stream, FileDirName, FileName);
			if (archiveLocallyOpened) {
				this.CloseArchive();
			}
		}
		return result;
	}

	public bool LoadTextFile(/* [In] */ string FileDirName, /* [In] */ string FileName, ref TStringList TextList)
	{
		TStream stream;
		bool result = false;
		// FileExists opens and closes the archive itself, then OpenInputStream may open it again;
		// a missing file or a null list returns false.
		if (FileExists(FileDirName, FileName) && (TextList != null)) {
			stream = null;
			try {
				stream = this.OpenInputStream(FileDirName, FileName);
				if (stream != null) {
					TextList.LoadFromStream(stream);
					result = true;
				}
			}
			finally {
				this.CloseInputStream(stream, FileDirName, FileName);
			}
		}
		return result;
	}

	public bool SaveTextFile(/* [In] */ string FileDirName, /* [In] */ string FileName, /* [In] */ TStringList TextList)
	{
		TStream stream;
		bool result = false;
		if (TextList != null) {
			stream = null;
			try {
				stream = this.OpenOutputStream(FileDirName, FileName);
				if (stream != null) {
					TextList.SaveToStream(stream);
					result = true;
				}
			}
			finally {
				this.CloseOutputStream(stream, FileDirName, FileName);
			}
		}
		return result;
	}

	public bool SaveFiles(/* [In] */ string FileDirName, /* [In] */ string FromDirName, /* [In] */ string FileExtension)
	{
		TStream stream;
		TStringList TextList;
		bool result = false;
		TSearchRec R = new TSearchRec();
		// Changes the process's current directory, since the search pattern below is relative; a
		// failed change returns false.
		if (SysUtils.SetCurrentDir(FromDirName)) {
			string Ext = FileExtension;
			// Normalizes the extension: "xml" becomes ".xml", and ".xml" stays as it is.
			if (Borland.Delphi.Units.System.Pos(".", Ext) != 1) {
				Ext = "." + Ext;
			}
			if (SysUtils.FindFirst("*" + Ext, 63, ref R) == 0) {
				TextList = new TStringList();
				try {
					do {
						// Re-checks the extension case-insensitively, so only files whose
						// extension equals Ext are copied.
						if (SysUtils.SameText(SysUtils.ExtractFileExt(R.Name), Ext)) {
							TextList.LoadFromFile(FromDirName + "\\" + R.Name);
							// Each match becomes an entry with the file's own name under
							// FileDirName; the archive is opened and closed per file when none is
							// open.
							stream = this.OpenOutputStream(FileDirName, R.Name);
							TextList.SaveToStream(stream);
							this.CloseOutputStream(stream, FileDirName, R.Name);
						}
					} while (SysUtils.FindNext(ref R) == 0);
					result = true;
				}
				finally {
					SysUtils.FindClose(ref R);
					TextList.Free();
				}
			}
			else {
				// Finding no matching file counts as success.
				result = true;
			}
		}
		return result;
	}

	public bool DeleteFiles(/* [In] */ string FileDirName, /* [In] */ string FileName = "")
	{
		TFileArchiveMetaDataItem MetaDataItem;
		bool result = false;
		bool archiveLocallyOpened = false;
		// Only folders listed in the metadata are touched; unknown folders return false.
		MetaDataItem = FMetaData.Find(FileDirName);
		if (MetaDataItem != null) {
			try {
				string RelativeFilePath;
				if ((FZipFile == null)) {
					if (this.OpenArchive()) {
						archiveLocallyOpened = true;
					}
					else {
						return result;
					}
				}
				if (!string.IsNullOrEmpty(FileName)) {
					RelativeFilePath = this.GetRelativeFilePath(FileDirName, FileName);
					if (FZipFile.EntryExists(RelativeFilePath)) {
						FZipFile.Delete(RelativeFilePath);
					}
					// Drops the folder item once its last file is removed.
					MetaDataItem.RemoveFiles(FileName);
					if ((MetaDataItem.Files.Count == 0)) {
						FMetaData.Remove(FileDirName);
					}
				}
				else {
					// An empty FileName deletes every entry listed for the folder and then removes
					// the folder; listed names missing from the zip are skipped.
					for (int i = 0; i <= MetaDataItem.Files.Count - 1; ++i) {
						RelativeFilePath = this.GetRelativeFilePath(FileDirName, MetaDataItem.Files[i]);
						if (FZipFile.EntryExists(RelativeFilePath)) {
							FZipFile.Delete(RelativeFilePath);
						}
					}
					FMetaData.Remove(FileDirName);
				}
				result = true;
			}
			finally {
				if (archiveLocallyOpened) {
					this.CloseArchive();
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Takes effect on the next OpenArchive; an archive that is already open keeps the old
	/// password.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public string PassWord
	{
		get
		{
		    return FPassWord;
		}
		set
		{
		  FPassWord=value;
		}
	}

	[System.ComponentModel.Browsable(false)]
	public bool UseCache
	{
		get
		{
		    return FUseCache;
		}
		set
		{
		  FUseCache=value;
		}
	}
}
}
