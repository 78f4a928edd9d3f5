/*
 * Represents one external document attached to a larger storage, in one of three kinds: an
 * embedded file held as a private temp copy, a link to a file path, or a URL. Its constructors and
 * the Embedd/Extract methods set the kind together with the file fields that belong to it.
 * PropertiesToXml and CreateSnapshot write the seven properties plus metadata as XML, and the
 * XML-reading constructor reads the same element names back. The storage interface methods stream
 * the temp file content first and then the metadata. Change tracking compares the temp file's age
 * against a baseline taken at creation or at ClearAnythingChanged.
 */
namespace ExternalDocumentUnit
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// Singel external document object containing properties and the relevant methods
    /// to describe and handle an external document.
    /// </summary>
    public partial class TExternalDocument : ExternalDocumentInterfaceUnit.IExternalDocument, StorageTypes.IStorageWriteEntry, IDisposable
    {
        /// <summary>
        /// Generated as a GUID by the base constructor, but replaced by the stored value when the
        /// document is read from XML or copied with CopyUniqueID.
        /// </summary>
        internal string FUniqueId;
        internal TExternalDocumentType FDocumentType;
        internal string FOriginalFilename;
        internal string FFilePath;
        internal string FUrl;
        internal string FDescription;
        internal string FGroupName;
        /// <summary>
        /// Path of the private copy of an embedded file; Dispose removes the folder that holds it,
        /// and Extract keeps it after the switch to a link.
        /// </summary>
        internal string FTempFile;
        internal string FExtension;
        /// <summary>
        /// Both icons are built lazily by GetIcon/GetSmallIcon and dropped by SetFilePath so they
        /// are rebuilt for the new path.
        /// </summary>
        internal TIcon FIcon;
        internal TIcon FSmallIcon;
        /// <summary>
        /// Sticky change flag: once set, either explicitly or by HasAnythingChanged detecting a new
        /// file age, it stays true until ClearAnythingChanged.
        /// </summary>
        internal bool FAnythingChanged;
        /// <summary>
        /// Baseline file age of the temp file that HasAnythingChanged compares against; taken at
        /// creation, Embedd and ClearAnythingChanged.
        /// </summary>
        internal TDateTime FCurrentFileAge;
        /// <summary>
        /// Cached last-modified time, refreshed from the temp file on each read unless the document
        /// is an Excel file that is currently open.
        /// </summary>
        internal TDateTime FLastUpdated;
        internal IXMLDocument FMetaData;
        /// <summary>
        /// Set by WriteFirst and cleared by WriteNext, so the metadata stream is handed out only
        /// once per write pass.
        /// </summary>
        internal bool FWriteMetadata;
        /// <summary>
        /// When true, Dispose leaves the temp file's folder on disk.
        /// </summary>
        internal bool FDontDeleteTempfile;
        protected internal bool Disposed_;

        /// <summary>
        /// Builds the large icon on first use and caches it; for edtNone no icon object is created
        /// and null is returned.
        /// </summary>
        internal TIcon GetIcon()
        {
            if ((this.FIcon == null))
            {
                this.FIcon = null;
                if ((this.FDocumentType != TExternalDocumentType.edtNone))
                {
                    this.FIcon = new TIcon();
                    switch (this.FDocumentType)
                    {
                        // Embedded documents take the icon of their temp copy, which carries the
                        // original file name and extension.
                        case TExternalDocumentType.edtEmbedded:
                            this.FIcon.Handle = TExternalDocumentManager.GetIconHandle(
                                    TExternalDocumentManager.f.au, 
                                    this.FTempFile, 
                                    false);
                            break;
                        case TExternalDocumentType.edtLinkToFile:
                            this.FIcon.Handle = TExternalDocumentManager.GetIconHandle(
                                    TExternalDocumentManager.f.au, 
                                    this.FFilePath, 
                                    false);
                            break;
                        // A URL has no file of its own, so the icon comes from a throwaway .htm
                        // file.
                        case TExternalDocumentType.edtUrl:
                            this.FIcon.Handle = this.GetExplorerIconHandle(false);
                            break;
                    }
                }
            }
            return this.FIcon;
        }

        internal TIcon GetSmallIcon()
        {
            if ((this.FSmallIcon == null))
            {
                this.FSmallIcon = null;
                if ((this.FDocumentType != TExternalDocumentType.edtNone))
                {
                    this.FSmallIcon = new TIcon();
                    switch (this.FDocumentType)
                    {
                        case TExternalDocumentType.edtEmbedded:
                            this.FSmallIcon.Handle = TExternalDocumentManager.GetIconHandle(
                                    TExternalDocumentManager.f.au, 
                                    this.FTempFile, true);
                            break;
                        case TExternalDocumentType.edtLinkToFile:
                            this.FSmallIcon.Handle = TExternalDocumentManager.GetIconHandle(
                                    TExternalDocumentManager.f.au, 
                                    this.FFilePath, true);
                            break;
                        case TExternalDocumentType.edtUrl:
                            this.FSmallIcon.Handle = this.GetExplorerIconHandle(true);
                            break;
                    }
                }
            }
            return this.FSmallIcon;
        }

        /// <summary>
        /// For an open Excel document the temp file is not read and the previously cached value is
        /// returned unchanged.
        /// </summary>
        internal TDateTime GetLastUpdated()
        {
            if (!(this.IsExcelDocument() && this.IsOpen()))
            {
                SysUtils.FileAge(this.FTempFile, out this.FLastUpdated);
            }
            return this.FLastUpdated;
        }

        /// <summary>
        /// Renames the embedded temp copy to a new file name, but only when the name is valid for
        /// the temp folder and the document is not open; otherwise nothing changes.
        /// </summary>
        internal void SetOriginalFilename(string FileName)
        {
            if (CyveviaSystemUtils.TFileUtils.IsValidFileName(FileName, Borland.Vcl.Units.SysUtils.ExtractFilePath(this.FTempFile)) && !IsOpen())
            {
                // The extension is forced to the current one, e.g. "report.txt" with FExtension
                // ".docx" becomes "report.docx", so the type of the content never changes through
                // a rename.
                this.FOriginalFilename = Borland.Vcl.Units.SysUtils.ChangeFileExt(FileName, this.FExtension);
                Borland.Vcl.Units.SysUtils.RenameFile(this.FTempFile, Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Borland.Vcl.Units.SysUtils.ExtractFilePath(this.FTempFile)) + this.FOriginalFilename);
                // FTempFile must follow the rename, or later reads, writes and Dispose would use
                // the old path.
                this.FTempFile = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Borland.Vcl.Units.SysUtils.ExtractFilePath(this.FTempFile)) + this.FOriginalFilename;
                this.SetAnythingChanged();
                Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.SetOriginalFilename: Done. New filename: " + FileName);
            }
        }

        internal bool GetIsLink()
        {
            return this.DocumentType == TExternalDocumentType.edtLinkToFile;
        }

        internal bool GetIsEmbedded()
        {
            return this.DocumentType == TExternalDocumentType.edtEmbedded;
        }

        internal bool GetIsUrl()
        {
            return this.DocumentType == TExternalDocumentType.edtUrl;
        }

        /// <summary>
        /// Opens a TFileStream on "~temphtm.htm" in the temp folder and frees it at once, asks the
        /// manager for the icon of that .htm path, and then deletes the file, so URLs show the icon
        /// the shell associates with .htm files.
        /// </summary>
        internal nint GetExplorerIconHandle(bool aSmall)
        {
            TFileStream fs;
            nint result;
            string htmfilename = CyveviaSystemUtils.TFileUtils.GetTempPath() + "~temphtm.htm";
            fs = new TFileStream(htmfilename, 0xFFFF);
            fs.Free();
            result = TExternalDocumentManager.GetIconHandle(TExternalDocumentManager.f.au, htmfilename, aSmall);
            SysUtils.DeleteFile(htmfilename);
            return result;
        }

        /// <summary>
        /// Besides storing the path, updates the extension and frees both cached icons so the next
        /// Icon or SmallIcon read rebuilds them from the new path.
        /// </summary>
        internal void SetFilePath(string Value)
        {
            this.FFilePath = Value;
            this.FExtension = SysUtils.ExtractFileExt(this.FFilePath);
            if ((this.FIcon != null))
            {
                // FreeAndNil needs a variable of type object, so the icon goes through a temporary
                // and the null result is written back to the field.
                object tempfree = this.FIcon;
                SysUtils.FreeAndNil(ref tempfree);
                this.FIcon = tempfree as TIcon;
            }
            if ((this.FSmallIcon != null))
            {
                object tempfree = this.FSmallIcon;
                SysUtils.FreeAndNil(ref tempfree);
                this.FSmallIcon = tempfree as TIcon;
            }
        }

        /// <summary>
        /// Copies Source into Dest by serializing Source to a memory stream and loading that stream
        /// into Dest.
        /// </summary>
        internal void CopyMetadata(IXMLDocument Source, IXMLDocument Dest)
        {
            TMemoryStream aStream;
            aStream = new TMemoryStream();
            try
            {
                Source.SaveToStream(aStream
                        );
                // SaveToStream leaves the position at the end, so the stream must be rewound
                // before loading or Dest would read nothing.
                if ((aStream.Size != 0))
                {
                    aStream.Position = 0;
                    Dest.LoadFromStream(aStream, TXMLEncodingType.xetUnknown
                            );
                }
                else
                {
                    // An empty Source still goes through LoadFromStream, and Dest is then
                    // activated so it is left as a usable empty document.
                    Dest.LoadFromStream(aStream, TXMLEncodingType.xetUnknown
                            );
                    Dest.SetActive(true);
                }
            }
            finally
            {
                aStream.Free();
            }
        }

        /// <summary>
        /// Rebuilds an embedded document from a stored index entry whose content has already been
        /// written to TempFile; each element read that fails yields an empty string.
        /// </summary>
        internal TExternalDocument(string TempFile, TExternalDocumentManager ExternalDocumentManager, IXMLNode EntryElement)
                : this(ExternalDocumentManager)
        {
            this.FDocumentType = TExternalDocumentType.edtEmbedded;
            this.FTempFile = TempFile;
            this.FOriginalFilename = GetElementText(EntryElement, "originalfilename");
            // Stamps the temp file with the stored "filedatetime" so its age matches the time
            // recorded when the entry was written.
            SysUtils.FileSetDate(this.FTempFile, SysUtils.DateTimeToFileDate(CYVEVIADateUnit.TCyveviaDate.ISO8601StrToDateTime(GetElementText(EntryElement, "filedatetime"))));
            // Overwrites the GUID the base constructor generated, keeping the document's identity
            // across save and load.
            this.FUniqueId = GetElementText(EntryElement, "uniqueid");
            this.FFilePath = GetElementText(EntryElement, "filepath");
            this.FUrl = GetElementText(EntryElement, "url");
            this.FDescription = GetElementText(EntryElement, "description");
            this.FGroupName = GetElementText(EntryElement, "groupname");
            // When a "metadata" element is present, its first child is cloned as the root of a
            // fresh metadata document, replacing the empty one from the base constructor; this
            // mirrors what CreateSnapshot writes.
            IXMLNode Entry = EntryElement.GetChildNodes().FindNode("metadata");
            if ((Entry != null))
            {
                this.FMetaData = new TXMLDocument(null);
                this.FMetaData.SetActive(true);
                this.FMetaData.GetChildNodes().Add(Entry.GetChildNodes().First().CloneNode(true));
            }
            // The file age read after the stamp becomes both the change baseline and the cached
            // last-updated time.
            SysUtils.FileAge(this.FTempFile, out this.FCurrentFileAge);
            this.FLastUpdated = this.FCurrentFileAge;
            // The kind is taken from which field is filled, checked in order: original file name
            // means embedded, then file path means link, then URL; if all are empty it stays
            // embedded.
            if (!string.IsNullOrEmpty(this.FOriginalFilename))
            {
                this.FDocumentType = TExternalDocumentType.edtEmbedded;
            } 
            else if (!string.IsNullOrEmpty(this.FFilePath))
            {
                this.FDocumentType = TExternalDocumentType.edtLinkToFile;
            }
            else if (!string.IsNullOrEmpty(this.FUrl))
            {
                this.FDocumentType = TExternalDocumentType.edtUrl;
            }
            // URL documents get no extension and keep the empty string from the base constructor.
            switch (this.FDocumentType)
            {
                case TExternalDocumentType.edtEmbedded:
                    this.FExtension = SysUtils.ExtractFileExt(this.FOriginalFilename);
                    break;
                case TExternalDocumentType.edtLinkToFile:
                    this.FExtension = SysUtils.ExtractFileExt(this.FFilePath);
                    break;
            }
            Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.Create: Done");
        }

        /// <summary>
        /// Writes the seven properties as child elements, using the same element names the
        /// XML-reading constructor reads.
        /// </summary>
        internal void PropertiesToXml(IXMLNode Node)
        {
            Node.GetChildNodes().GetNode("originalfilename").SetNodeValue(this.OriginalFilename);
            // Reading LastUpdated here refreshes it from the temp file first, unless an Excel
            // document is open.
            Node.GetChildNodes().GetNode("filedatetime").SetNodeValue(CYVEVIADateUnit.TCyveviaDate.DateTimeToISO8601Str(this.LastUpdated));
            Node.GetChildNodes().GetNode("uniqueid").SetNodeValue(this.UniqueId);
            Node.GetChildNodes().GetNode("filepath").SetNodeValue(this.FilePath);
            Node.GetChildNodes().GetNode("url").SetNodeValue(this.Url);
            Node.GetChildNodes().GetNode("description").SetNodeValue(this.Description);
            Node.GetChildNodes().GetNode("groupname").SetNodeValue(this.GroupName);
        }

        /// <summary>
        /// Wraps the document's Description in the storage resource string; the explicit interface
        /// members below all just call these internal versions.
        /// </summary>
        internal string GetDescription()
        {
            return SysUtils.Format(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit.rsDescriptionInStorage, new object[] { this.Description });
        }

        string StorageTypes.IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }

        internal string GetEntryType()
        {
            return "EXTERNAL_DOCUMENT_Data";
        }

        string StorageTypes.IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }

        /// <summary>
        /// Every document agrees to be written.
        /// </summary>
        internal bool OkToWrite()
        {
            return true;
        }

        bool StorageTypes.IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }

        internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
        }

        void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// First step of a storage write: returns a stream over the embedded file's content, or an
        /// empty memory stream for links and URLs. The stream is not freed here, and the metadata
        /// flag is set so the following WriteNext yields the metadata.
        /// </summary>
        internal TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            TStream result;

            this.FWriteMetadata = true;
            if ((this.IsEmbedded))
            {
                try
                {
                    // During an autosave the file is opened with fmShareDenyNone, so opening
                    // succeeds while other handles to the temp file are still open.
                    if ((aSettings.AutoSaveInProgress))
                    {
                        result = new TFileStream(this.TempFile, (SysUtils.fmOpenRead | SysUtils.fmShareDenyNone));
                    }
                    else
                    {
                        result = new TFileStream(this.TempFile, SysUtils.fmOpenRead);
                    }
                }
                catch (Exception E)
                {
                    // Any failure to open the file is rethrown as an
                    // EExternalDocumentStorageException whose message names the temp file and the
                    // original error.
                    throw StorageTypes.EStorageException.CreateFmt(new TMetaClass { FInstanceTypeHandle = typeof(EExternalDocumentStorageException).TypeHandle }, ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit.rsErrorWriting, new object[] { SysUtils.ExtractFileName(this.TempFile), E.Message });
                }
            }
            else
            {
                result = new TMemoryStream();
            }
            return result;
        }

        TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }

        /// <summary>
        /// Returns the metadata as a stream once after WriteFirst, then null; an empty
        /// serialization also returns null.
        /// </summary>
        internal TStream WriteNext(StorageTypes.TWriteSettings aSettings)
        {
            TStream result;
            if ((this.FWriteMetadata && this.MetaData != null))
            {
                this.FWriteMetadata = false;
                result = new TMemoryStream();
                this.MetaData.SaveToStream(result);
                if ((result.Size == 0))
                {
                    object tempfree = result;
                    SysUtils.FreeAndNil(ref tempfree);
                    result = tempfree as TStream;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }

        /// <summary>
        /// The index node receives the same property elements as a snapshot, with no metadata and
        /// no temp file path.
        /// </summary>
        internal void WriteToIndex(IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
            this.PropertiesToXml(aNode);
        }

        void StorageTypes.IStorageWriteEntry.WriteToIndex(IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }

        /// <summary>
        /// Create empty document and set all standard properties.
        /// </summary>
        public TExternalDocument(TExternalDocumentManager ExternalDocumentManager)
        {
            this.FExternalDocumentManager = ExternalDocumentManager;
            // Every new document starts with a fresh GUID and kind edtNone; all string fields are
            // empty strings, not null, so the other methods can use them directly.
            this.FUniqueId = Guid.NewGuid().ToString();
            this.FDocumentType = TExternalDocumentType.edtNone;
            this.FOriginalFilename = "";
            this.FFilePath = "";
            this.FUrl = "";
            this.FDescription = "";
            this.FGroupName = "";
            this.FTempFile = "";
            this.FExtension = "";
            // An active, empty metadata document is always present after construction, so
            // CopyMetadata can load into it without a null check.
            this.FMetaData = new TXMLDocument(null);
            this.FMetaData.SetActive(true);
        }

        /// <summary>
        /// Creates a TExternalDocument with an embedded file.
        /// </summary>
        public TExternalDocument(string EmbeddedFilename, TExternalDocumentManager ExternalDocumentManager, IXMLDocument aMetaData, bool SetFileDateToNow, TCreateEmbeddedKind aKind = TCreateEmbeddedKind.ckDefault)
                : this(ExternalDocumentManager)
        {
            // Copies the source file into a temp file from the manager, named after the original
            // file name, and records the file age of that copy.
            this.FDocumentType = TExternalDocumentType.edtEmbedded;
            this.FOriginalFilename = SysUtils.ExtractFileName(EmbeddedFilename);
            this.FExtension = SysUtils.ExtractFileExt(EmbeddedFilename);
            this.FTempFile = TExternalDocumentManager.GetTempFile(TExternalDocumentManager.f.au, ExternalDocumentManager.TempFilePath, this.FOriginalFilename);
            SysUtils.ForceDirectories(SysUtils.ExtractFilePath(this.FTempFile));
            // CopyFile with a false fail-if-exists flag overwrites a temp file already at that
            // path.
            Borland.Vcl.Units.Windows.CopyFile(EmbeddedFilename, this.FTempFile, (LongBool)0
                    );
            // Setting the attributes to archive only replaces any attributes copied from the
            // source, so a read-only source still gives a writable temp copy.
            Borland.Vcl.Units.Windows.SetFileAttributes(this.FTempFile, Borland.Vcl.Units.Windows.FILE_ATTRIBUTE_ARCHIVE);
            if (SetFileDateToNow)
            {
                SysUtils.FileSetDate(this.FTempFile, SysUtils.DateTimeToFileDate(SysUtils.Now()));
            }
            // The age is taken after the optional date change, so setting the date to now does not
            // count as a change.
            SysUtils.FileAge(this.FTempFile, out this.FCurrentFileAge);
            this.FLastUpdated = this.FCurrentFileAge;
            if ((aMetaData != null))
            {
                this.CopyMetadata(aMetaData, this.FMetaData);
            }
            Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.CreateEmbedded : Done");
        }

        /// <summary>
        /// Creates a TExternalDocument with a linked file.
        /// </summary>
        public TExternalDocument(string PathToFile, TExternalDocumentManager ExternalDocumentManager, IXMLDocument aMetaData, TCreateLinkedKind aKind = TCreateLinkedKind.ckDefault)
                : this(ExternalDocumentManager)
        {
            // A linked document copies nothing; it only records the path and its extension, plus
            // any metadata given.
            this.FDocumentType = TExternalDocumentType.edtLinkToFile;
            this.FFilePath = PathToFile;
            this.FExtension = SysUtils.ExtractFileExt(PathToFile);
            if ((aMetaData != null))
            {
                this.CopyMetadata(aMetaData, this.FMetaData);
            }
            Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.CreateLinked : Done");
        }

        /// <summary>
        /// Creates a document with an internet-shortcut.
        /// </summary>
        public TExternalDocument(string Url, TExternalDocumentManager ExternalDocumentManager, TCreateUrlKind aKind = TCreateUrlKind.ckDefault)
                : this(ExternalDocumentManager)
        {
            // A URL document stores only the address; extension, file path and temp file stay
            // empty.
            this.FDocumentType = TExternalDocumentType.edtUrl;
            this.FUrl = Url;
            Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.CreateUrl : Done");
        }

        /// <summary>
        /// Notes -
        /// 1. Cannot free FMetaData or issues occur with DB in storage
        /// </summary>
        public virtual void Dispose()
        {
            // Disposed_ makes repeated calls do nothing.
            if (!(this.Disposed_))
            {
                if (!(this.FDontDeleteTempfile))
                {
                    // Removes the whole folder that holds the temp file, not only the file itself.
                    CyveviaSystemUtils.TFileUtils.MoveToRecycleBinOrDelete(false, SysUtils.ExtractFilePath(this.FTempFile));
                }
                if (this.FIcon != null)
                {
                    this.FIcon.Free();
                }
                if (this.FSmallIcon != null)
                {
                    this.FSmallIcon.Free();
                }
                // The metadata reference is dropped without freeing the document, as the summary
                // notes.
                this.FMetaData = null;
                Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.Destroy: Done");
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns the text that identifies the document for its kind: original file name, file
        /// path or URL; edtNone gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string result;
            switch (this.DocumentType)
            {
                case TExternalDocumentType.edtEmbedded:
                    result = this.FOriginalFilename;
                    break;
                case TExternalDocumentType.edtLinkToFile:
                    result = this.FFilePath;
                    break;
                case TExternalDocumentType.edtUrl:
                    result = this.FUrl;
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Opening, checking and printing are all handed to the owning manager with this document
        /// as the argument.
        /// </summary>
        public void Open(bool ReadOnly = false)
        {
            this.FExternalDocumentManager.Open(this, ReadOnly);
        }

        public bool CanOpen()
        {
            return FExternalDocumentManager.CanOpen(this);
        }

        public void Print()
        {
            FExternalDocumentManager.Print(this);
        }

        /// <summary>
        /// Can only be used when the document is a linked file. Converts the document
        /// to an embedded document.
        /// </summary>
        public void Embedd(string aTempFilePath)
        {
            // The linked path in FFilePath is kept; the file is copied into a new temp file under
            // aTempFilePath named after the linked file.
            FDocumentType = TExternalDocumentType.edtEmbedded;
            FOriginalFilename = SysUtils.ExtractFileName(FFilePath);
            FExtension = SysUtils.ExtractFileExt(FFilePath);
            FTempFile = TExternalDocumentManager.GetTempFile(TExternalDocumentManager.f.au, aTempFilePath, FOriginalFilename);
            SysUtils.ForceDirectories(SysUtils.ExtractFilePath(FTempFile));
            Borland.Vcl.Units.Windows.CopyFile(FilePath, FTempFile, (LongBool)0
                    );
            // As in the embedded constructor, the archive attribute replaces any attribute copied
            // from the source.
            SysUtils.FileSetAttr(FTempFile, SysUtils.faArchive);
            // The new copy becomes the change baseline, so the conversion itself does not show up
            // in HasAnythingChanged.
            SysUtils.FileAge(FTempFile, out FCurrentFileAge);
            FLastUpdated = FCurrentFileAge;
            Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.Embedd : Done");
        }

        /// <summary>
        /// Can only be used when the document is an embedded file. Extracts file to the
        /// supplied filename. Creates the folder if it does not exist.
        /// </summary>
        public void Extract(string aFileName)
        {
            // Switches the kind to link pointing at aFileName and copies the temp file there,
            // overwriting any existing file; FTempFile is kept, so Dispose still removes its
            // folder.
            this.FDocumentType = TExternalDocumentType.edtLinkToFile;
            this.FFilePath = aFileName;
            this.FExtension = SysUtils.ExtractFileExt(aFileName);
            SysUtils.ForceDirectories(SysUtils.ExtractFilePath(this.FFilePath));
            Borland.Vcl.Units.Windows.CopyFile(this.FTempFile, this.FFilePath, (LongBool)0
                    );
            Borland.Vcl.Units.Windows.OutputDebugString("TExternalDocument.Extract : Done");
        }

        /// <summary>
        /// Sets flag to indicate that at least one property has changed.
        /// </summary>
        public void SetAnythingChanged()
        {
            this.FAnythingChanged = true;
        }

        /// <summary>
        /// Checks if any property has changed since object was created or
        /// ClearAnythingChanged was called.
        /// </summary>
        public bool HasAnythingChanged()
        {
            bool result;
            // Only embedded and linked documents are checked against the file; for URLs and
            // edtNone the flag alone decides.
            if (!(this.FAnythingChanged) && (this.FDocumentType != TExternalDocumentType.edtNone) && (this.FDocumentType != TExternalDocumentType.edtUrl))
            {
                TDateTime w;

                // The temp file's age is compared with the baseline only when FileAge succeeds;
                // otherwise the flag keeps its value.
                if (SysUtils.FileAge(this.FTempFile, out w))
                {
                    this.FAnythingChanged = this.FCurrentFileAge != w;
                }
            }
            result = this.FAnythingChanged;
            return result;
        }

        /// <summary>
        /// Clears change flag.
        /// </summary>
        public void ClearAnythingChanged()
        {
            this.FAnythingChanged = false;
            // Resets the baseline to the file's current age, so later checks measure from this
            // point.
            SysUtils.FileAge(this.FTempFile, out this.FCurrentFileAge);
        }

        /// <summary>
        /// Checks if any linked file exists. Will always return True for other
        /// document types.
        /// </summary>
        public bool IsLinkValid()
        {
            bool result;
            // Only links can be broken; every other kind is reported as valid.
            if ((this.DocumentType == TExternalDocumentType.edtLinkToFile))
            {
                result = SysUtils.FileExists(this.FFilePath);
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Copies document from given document.
        /// </summary>
        public void CopyFromDocument(TExternalDocument Source, bool CopyUniqueID = false)
        {
            this.FGroupName = Source.GroupName;
            this.FDescription = Source.Description;
            if ((CopyUniqueID))
            {
                this.FUniqueId = Source.UniqueId;
            }
            if ((Source.MetaData != null))
            {
                this.CopyMetadata(Source.MetaData, this.MetaData);
            }
        }

        /// <summary>
        /// Fills a snapshot item with the properties, the temp file path and a copy of the metadata
        /// root placed under a "metadata" element, the layout the XML-reading constructor expects.
        /// </summary>
        public void CreateSnapshot(ExternalDocumentSnapshotXml.IXMLItemType Item)
        {
            this.PropertiesToXml(Item);
            Item._tempfile = this.FTempFile;
            if ((this.FMetaData != null) && (this.FMetaData.GetDocumentElement() != null))
            {
                Item.GetChildNodes().GetNode("metadata").GetChildNodes().Add(this.FMetaData.GetDocumentElement().CloneNode(true));
            }
        }

        public string GetTopLevelGroup()
        {
            return this.GetGroupNameOnLevel(1);
        }

        /// <summary>
        /// Splits GroupName on backslashes and returns the part at the 1-based level. For "A\B\C":
        /// level 1 gives "A", level 2 gives "B", level 3 gives "C", level 4 gives "".
        /// </summary>
        public string GetGroupNameOnLevel(int aLevel)
        {
            string result = null;
            int p;
            string s, r = null;

            s = this.GroupName;
            p = Borland.Delphi.Units.System.Pos("\\", s);
            // Without a separator the whole name is level 1, and any deeper level is empty.
            if ((p == 0))
            {
                if ((aLevel <= 1))
                {
                    result = s;
                }
                else
                {
                    result = "";
                }
            }
            if ((p != 0))
            {
                // Each pass takes the text before position p (Pos is 1-based), removes it with its
                // separator, and counts one level down.
                while (aLevel > 0 && (s.Length > 0))
                {
                    r = s.Substring(0, p - 1);
                    s = s.Remove(0, System.Math.Min(p, s.Length));
                    --aLevel;
                    p = Borland.Delphi.Units.System.Pos("\\", s);
                    if ((p == 0))
                    {
                        // When no separator is left, p is set one past the end, so the next pass
                        // takes the whole remainder as the last part.
                        p = s.Length + 1;
                    }
                }
                // Running out of text before the level is reached means the level does not exist.
                if ((aLevel > 0) && (s.Length == 0))
                {
                    result = "";
                }
                else
                {
                    result = r;
                }
            }
            return result;
        }

        public string GetTempFile()
        {
            return this.FTempFile;
        }

        /// <summary>
        /// A unique identifier for this document.
        /// </summary>
        [Browsable(false)]
        public string UniqueId
        {
            get
            {
                return this.FUniqueId;
            }
        }

        [Browsable(false)]
        public TExternalDocumentType DocumentType
        {
            get
            {
                return this.FDocumentType;
            }
        }

        /// <summary>
        /// Only valid for embedded documents.
        /// </summary>
        [Browsable(false)]
        public string OriginalFilename
        {
            get
            {
                return this.FOriginalFilename;
            }
            // Setting the name renames the temp file and marks the document changed; see
            // SetOriginalFilename for when it is refused.
            set
            {
                this.SetOriginalFilename(value);
            }
        }

        /// <summary>
        /// Only valid for linked documents.
        /// </summary>
        [Browsable(false)]
        public string FilePath
        {
            get
            {
                return this.FFilePath;
            }
            set
            {
                this.SetFilePath(value);
            }
        }

        /// <summary>
        /// Only valid for URLs.
        /// </summary>
        [Browsable(false)]
        public string Url
        {
            get
            {
                return this.FUrl;
            }
            // Changing the URL neither changes the kind nor sets the change flag.
            set
            {
                this.FUrl = value;
            }
        }

        /// <summary>
        /// A string holding a description of the file.
        /// </summary>
        [Browsable(false)]
        public string Description
        {
            get
            {
                return this.FDescription;
            }
            set
            {
                this.FDescription = value;
            }
        }

        /// <summary>
        /// A string holding an optional extra description of the file used for
        /// custom grouping of external files.
        /// </summary>
        [Browsable(false)]
        public string GroupName
        {
            get
            {
                return this.FGroupName;
            }
            set
            {
                this.FGroupName = value;
            }
        }

        /// <summary>
        /// Returns True if the document describes a link.
        /// </summary>
        [Browsable(false)]
        public bool IsLink
        {
            get
            {
                return this.GetIsLink();
            }
        }

        /// <summary>
        /// Returns True if the document describes an internet-shortcut.
        /// </summary>
        [Browsable(false)]
        public bool IsUrl
        {
            get
            {
                return this.GetIsUrl();
            }
        }

        /// <summary>
        /// Returns True if the document describes an embedded file.
        /// </summary>
        [Browsable(false)]
        public bool IsEmbedded
        {
            get
            {
                return this.GetIsEmbedded();
            }
        }

        /// <summary>
        /// A string with the extension of the current file.
        /// </summary>
        [Browsable(false)]
        public string Extension
        {
            get
            {
                return this.FExtension;
            }
        }

        /// <summary>
        /// A string with the filename of the temporary file.
        /// </summary>
        [Browsable(false)]
        public string TempFile
        {
            get
            {
                return this.GetTempFile();
            }
            // The setter stores the path only; no file is renamed or copied.
            set
            {
                this.FTempFile = value;
            }
        }

        /// <summary>
        /// An icon representing the file-type.
        /// </summary>
        [Browsable(false)]
        public TIcon Icon
        {
            get
            {
                return this.GetIcon();
            }
        }

        /// <summary>
        /// A small icon representing the file-type.
        /// </summary>
        [Browsable(false)]
        public TIcon SmallIcon
        {
            get
            {
                return this.GetSmallIcon();
            }
        }

        /// <summary>
        /// Returns the last modified date.
        /// </summary>
        [Browsable(false)]
        public TDateTime LastUpdated
        {
            get
            {
                return this.GetLastUpdated();
            }
        }

        /// <summary>
        /// XML document for meta-information.
        /// </summary>
        [Browsable(false)]
        public IXMLDocument MetaData
        {
            get
            {
                return this.FMetaData;
            }
        }

        /// <summary>
        /// Any exception while reading the element gives an empty string, so a damaged or
        /// incomplete entry still loads.
        /// </summary>
        private static string GetElementText(IXMLNode EntryElement, string ElementName)
        {
            string result;
            try
            {
                result = EntryElement.GetChildNodes().GetNode(ElementName).GetText();
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// The extension, which carries its leading dot, is wrapped in pipes so only whole entries
        /// match, e.g. ".xls" finds "|.xls|" but ".xl" finds nothing; AnsiContainsText ignores
        /// case, so ".XLS" matches too.
        /// </summary>
        private bool IsExcelDocument()
        {
            return StrUtils.AnsiContainsText("|.xla|.xlc|.xls|.xlt|.xlm|.xlw|.xlb|.xlk|.xll|", "|" + this.FExtension + "|");
        }

        /// <summary>
        /// Each of the three kind enums has only ckDefault, the default value of the kind parameter
        /// on the matching constructor.
        /// </summary>
        public enum TCreateEmbeddedKind : byte
        {
            ckDefault = 0,
        }

        public enum TCreateLinkedKind : byte
        {
            ckDefault = 0,
        }

        public enum TCreateUrlKind : byte
        {
            ckDefault = 0,
        }
    }
}
