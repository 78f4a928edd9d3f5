/*
 * Reads and writes template archives, which are zip files holding template documents plus a
 * metadata.xml that lists them. The abstract base owns the metadata object and offers lookup,
 * file-name building and batch extraction, while TWpTemplateArchive supplies the zip-based
 * storage. To read an archive, LoadMetadata must be called first: it opens the archive, keeps the
 * zip handle in FUnZip and fills the metadata, and Extract later reads files through that same
 * handle. Extract writes a template to its model's file, copies archive and file details into the
 * template attribute, and may add a linked word-processor model. SaveFile builds a fresh archive
 * from a model manager, and the rename helpers rewrite only the name inside metadata.xml.
 */
namespace AuditWpTemplateArchiveUnit {
    using AuditWpAttributeUnit;
    using AuditWpTemplateAttributeUnit;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DGDStreamUnit;
    using DocumentGeneratorModelManagerUnit;
    using DocumentGeneratorModelUnit;
    using TorvaVio;
    using CYVEVIAZipFileUnit;
    using CyveviaSystemTypes;
    using CyveviaSystemUtils;
    using RePaths;
    using ReSimpleTypesUnit;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using WordProcessorModelManagerUnit;
    using WordProcessorModelUnit;
    
    public abstract partial class TBaseWpTemplateArchive : IDisposable {
        
        /// <summary>
        /// Metadata of the currently loaded archive; created in the constructor, filled by
        /// LoadMetadata and released in Dispose.
        /// </summary>
        internal WpMetadataUnit.TWpMetadata FMetadata;
        
        /// <summary>
        /// Set once Dispose has run, so a repeated Dispose call does not free the metadata or the
        /// zip handle a second time.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>
        /// Create a new wp template archive</summary>
        /// <param name="FileName">
        /// the destination path/filename to be used</param>
        /// <param name="MallName">
        /// the name of the wp archive</param>
        /// <param name="TemplateDgdManager">
        /// the templates to be used in the template archive</param>
        internal abstract void SaveFile([In()] string FileName, [In()] string MallName, TDocumentGeneratorModelManager TemplateDgdManager);
        
        public abstract TDocumentGeneratorModel Extract([In()] string Guid, TDocumentGeneratorModelManager TemplateDgdManager, TWordProcessorModelManager WpModelManager, TTemplateUse UseOfTemplate);
        
        internal virtual WpMetadataUnit.TWpMetadata GetMetadata() {
            return FMetadata;
        }
        
        /// <summary>
        /// Gets teh filaname </summary>
        /// <param name="Numbers">
        /// Array to be used to determine the filename</param>
        internal string GetNewFileName(byte[] Numbers) {
            byte I;
            string Num;
            I = 1;
            while (Numbers[I] != 32) {
                I = ((byte)(I + 1));
            }
            // Left-padded to three digits, so 5 becomes "005" and 12 becomes "012"; values of 100
            // or more stay as they are.
            Num = SysUtils.IntToStr(I);
            while ((Num.Length < 3)) {
                Num = ("0" + Num);
            }
            if (TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive
                && (AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName != "MASTER")) {
                return (RePaths.Units.RePaths.GetTemplatesPath(true) 
                            + (GetTemlpateUserFile() + ("." + Num)));
            } else {
                return (RePaths.Units.RePaths.GetTemplatesPath(true) 
                            + ("RWMASTER" + ("." + Num)));
            }
        }
        
        public TBaseWpTemplateArchive() {
            FMetadata = new WpMetadataUnit.TWpMetadata();
        }
        
        public virtual void Dispose() {
            if (!this.Disposed_) {
                FMetadata.Free();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Checks if a specified templat exists in the template archive or not</summary>
        /// <param name="Guid">
        /// The Guid that identifies the template</param>
        /// <returns>
        /// TRUE if the template exists in the archive, FALSE if not.
        /// Out_Index - gives the index of the template in the metadata list</returns>
        /// <param name="Index">
        /// Gives the "index" of the template in the metadata-list</param>
        public virtual bool TemplateExist([In()] string Guid, ref int Index) {
            // Find returns -1 when the GUID is absent, so Index is set even on a miss; when the
            // metadata is null, Index keeps the caller's value.
            if ((FMetadata != null)) {
                Index = FMetadata.FileList.Find(Guid);
                return (Index != -1);
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// sets the filename for the current user</summary>
        /// <returns>
        /// The filename of the users template archive</returns>
        public static string GetTemlpateUserFile() {
            // A null user name is treated as empty, which yields just "RW".
            string UserName = AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName ?? "";
            // Takes at most six characters so a short name is not overrun: user ABCDEFGH gives
            // RWABCDEF, and user AB gives RWAB.
            return "RW" + UserName.Substring(0, global::System.Math.Min(6, UserName.Length));
        }
        
        /// <summary>
        /// Extracts or copies all the selected templates in the "WpSelectionList"</summary>
        /// <param name="WpSelectionList">
        /// The szelection with all the selected templates</param>
        /// <param name="TemplateDgdManager">
        /// The original dgdmanager</param>
        /// <param name="WpModelManager">
        /// The original WpModelManager</param>
        /// <param name="UseOfTemplate">
        /// Type of use of how to use the template or archive (attach or only copy to the basedir)</param>
        public void ExtractSelectedTemplates(WpSelectionListUnit.TWpSelectionList WpSelectionList, TDocumentGeneratorModelManager TemplateDgdManager, TWordProcessorModelManager WpModelManager, TTemplateUse UseOfTemplate) {
            int I;
            // With AllFiles set, the selection's own entries are ignored and every file listed in
            // the loaded metadata is extracted instead.
            if (WpSelectionList.AllFiles) {
                for (I = 0; I < this.Metadata.FileList.Count; I++) {
                    // Each call goes through the overridden Extract, which reads from the zip
                    // opened by LoadMetadata, so the archive must be loaded beforehand.
                    this.Extract(this.Metadata.FileList[I].Guid, TemplateDgdManager, WpModelManager, UseOfTemplate);
                }
            }
            else {
                for (I = 0; I < WpSelectionList.Count(); I++) {
                    this.Extract(WpSelectionList[I].Guid, TemplateDgdManager, WpModelManager, UseOfTemplate);
                }
            }
        }
        
        /// <summary>
        /// Hidden from design-time property browsing; reads go through the virtual GetMetadata.
        /// </summary>
        [Browsable(false)]
        public WpMetadataUnit.TWpMetadata Metadata {
            get {
                return this.GetMetadata();
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
    }
    
    /// <summary>
    /// Manages TAudit document template archive reading and writing.
    /// To be able to manage an specific archive, it must be open</summary>
    public partial class TWpTemplateArchive : TBaseWpTemplateArchive {
        
        /// <summary>
        /// Zip handle opened by LoadMetadata and kept open so later Extract calls can read entries;
        /// it is released on the next LoadMetadata or in Dispose.
        /// </summary>
        internal CYVEVIAZipFileUnit.IZipFile FUnZip;

        /// <summary>
        /// Reception method to get Metadata</summary>
        internal override WpMetadataUnit.TWpMetadata GetMetadata() {
            return FMetadata;
        }
        
        /// <summary>
        /// Is this an old template-archive</summary>
        internal bool IsOldFormat([In()] string TemplateArchiveFile) {
            bool Result;
            Result = true;
            // Any exception while opening the file as a zip leaves the result true, so a file that
            // cannot be opened as a zip for any reason counts as old format.
            IZipFile Un = TZipFileFactory.GetZipFile();
            try {
                Un.Open(TemplateArchiveFile, false);
                Un.Close();
                Result = false;
            }
            catch (Exception) {
            }
            return Result;
        }
        
        /// <summary>
        /// Saves an open archive under a new file name</summary>
        internal override void SaveFile([In()] string FileName, [In()] string MallName, TDocumentGeneratorModelManager TemplateDgdManager) {
            TAuditWpTemplateAttribute WpTemplateAttribute;
            TDocumentGeneratorModel curMod;
            // Nothing is written when the manager is null or holds no models.
            if (((TemplateDgdManager != null) 
                        && (TemplateDgdManager.ModelsCount > 0))) {
                // if it is a valid manager
                curMod = TemplateDgdManager[0];
                // Only the first model's attribute decides the version check below and supplies
                // the archive-level version and the single language entry.
                WpTemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(curMod);
                // get the own information from the first in list
                if ((WpTemplateAttribute.TemplateArchiveVersion.Compare("2007.1") 
                            == VersionUnit.TCmpValue.cvGreaterThan)) {
                    // the new extention
                    if (SysUtils.FileExists(FileName)) {
                        // An existing file is removed first, so the archive is built from scratch
                        // rather than merged into old content.
                        SysUtils.DeleteFile(FileName);
                    }
                    IZipFile Zip = TZipFileFactory.GetZipFile();
                    // With caching on, entries added below are held until ZipCachedEntries writes
                    // them out.
                    Zip.UseCache = true;
                    Zip.Open(FileName, false);
                    IXMLDocument XmlDoc = new TXMLDocument(null);
                    XmlDoc.SetOptions(default(TXMLDocOptions));
                    XmlDoc.SetActive(true);
                    XmlDoc.SetParseOptions((XmlDoc.GetParseOptions()
                                    | TParseOptions.poPreserveWhiteSpace));
                    ((IDOMParseOptions)XmlDoc.GetDOMDocument()).preserveWhiteSpace = true;
                    XmlDoc.SetEncoding("ISO-8859-1");
                    XmlDoc.SetDocumentElement(XmlDoc.CreateElement("group-template", ""));
                    IXMLNode XmlRoot = XmlDoc.GetDocumentElement();
                    // The metadata node records a fixed file-version of 1, the archive version,
                    // the given name as both name and description, state "own", the application
                    // version, the template law type and today's date.
                    IXMLNode XmlMeta = XmlRoot.AddChild("metadata", -(1));
                    XmlMeta.SetAttributeNS("file-version", "", SysUtils.IntToStr(1));
                    XmlMeta.SetAttributeNS("version", "", WpTemplateAttribute.TemplateArchiveVersion.ToString());
                    XmlMeta.AddChild("name", -(1)).SetText(MallName);
                    XmlMeta.AddChild("description", -(1)).SetText(MallName);
                    XmlMeta.AddChild("state", -(1)).SetText("own");
                    XmlMeta.AddChild("template-type", -(1)).SetText("AuditDocumentTemplate");
                    XmlMeta.AddChild("app-version", -(1)).SetText(AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString());
                    XmlMeta.AddChild("law-of-template", -(1)).SetText(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit.TemplateTypeToText(WpTemplateAttribute.TemplateType));
                    XmlMeta.AddChild("creation-date", -(1)).SetText(CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMask(DateUtils.Today(), 2));
                    IXMLNode XmlLangs = XmlRoot.AddChild("languages", -(1));
                    IXMLNode XmlLang = XmlLangs.AddChild("language", -(1));
                    XmlLang.SetAttributeNS("lang", "", WpTemplateAttribute.Lang);
                    XmlLang.SetAttributeNS("text", "", WpTemplateAttribute.LangText);
                    IXMLNode XmlTemps = XmlLang.AddChild("templates", -(1));
                    // Removes any entries still present in the opened zip, so only the templates
                    // written below end up in the archive.
                    while ((Zip.Count > 0)) {
                        Zip.Delete(Zip.get_Entry(0).Name);
                    }
                    // Models are written in manager order, and each attribute is re-read so every
                    // entry uses that model's own file name, caption, category and GUID.
                    for (int I = 0; I < TemplateDgdManager.ModelsCount; I++) {
                        curMod = TemplateDgdManager[I];
                        WpTemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(curMod);
                        // saveit
                        IXMLNode XmlTemp = XmlTemps.AddChild("template", -(1));
                        string FName = WpTemplateAttribute.FileNameInArchive;
                        TMemoryStream MemStream = new TMemoryStream();
                        try {
                            // The model saves only to a file, so it is written to a temporary
                            // file, loaded into memory and zipped under its archive file name; the
                            // temporary file is then deleted.
                            string TempFile = TFileUtils.GetTempFileName(true, "");
                            curMod.SaveXMLFile(TempFile);
                            MemStream.LoadFromFile(TempFile);
                            MemStream.Position = 0;
                            Zip.Zip(MemStream, FName);
                            SysUtils.DeleteFile(TempFile);
                        }
                        finally {
                            MemStream.Free();
                        }
                        XmlTemp.AddChild("file", -(1)).SetText(FName);
                        XmlTemp.AddChild("name", -(1)).SetText(WpTemplateAttribute.TemplateDocCaption);
                        XmlTemp.AddChild("title", -(1)).SetText(WpTemplateAttribute.TemplateDocCaption);
                        XmlTemp.AddChild("purewp", -(1)).SetText(BoolToText(WpTemplateAttribute.MakePureWp));
                        XmlTemp.AddChild("category", -(1)).SetText(WpTemplateAttribute.Category);
                        XmlTemp.AddChild("guid", -(1)).SetText(WpTemplateAttribute.TemplateDocIdGuid);
                    }
                    TMemoryStream StmMem = new TMemoryStream();
                    try {
                        // metadata.xml is added after all template entries, and ZipCachedEntries
                        // then writes the cached entries before the zip is closed.
                        XmlDoc.SaveToStream(StmMem);
                        StmMem.Seek(0, TSeekOrigin.soBeginning);
                        Zip.Zip(StmMem, "metadata.xml");
                        Zip.ZipCachedEntries();
                    }
                    finally {
                        StmMem.Free();
                        // Closing in the finally block means the zip is closed even if saving the
                        // XML fails.
                        Zip.Close();
                    }
                }
            }
        }
        
        /// <summary>
        /// Changes the temoplate archive name, so it will be shown with proper name in the
        /// template manager</summary>
        /// <param name="FileName">
        /// Path and filename of the template archive.</param>
        /// <param name="NewName">
        /// New name of the template archive.</param>
        internal void RenameTemplateArchive([In()] string FileName, [In()] string NewName) {
            // Only new-format zip archives are changed; an old-format file is left untouched
            // without an error.
            if (!this.IsOldFormat(FileName)) {
                TMemoryStream MemStream = new TMemoryStream();
                IZipFile Zip = TZipFileFactory.GetZipFile(FileName);
                try {
                    Zip.UnZip(MemStream, "metadata.xml");
                    MemStream.Position = 0;
                    IXMLDocument XDoc = new TXMLDocument(null);
                    XDoc.SetOptions(default(TXMLDocOptions));
                    XDoc.SetActive(true);
                    XDoc.SetParseOptions((XDoc.GetParseOptions()
                                    | TParseOptions.poPreserveWhiteSpace));
                    ((IDOMParseOptions)XDoc.GetDOMDocument()).preserveWhiteSpace = true;
                    // The encoding is detected from the XML content itself.
                    XDoc.LoadFromStream(MemStream, TXMLEncodingType.xetUnknown);
                    // The new name is written only when both the metadata node and its name child
                    // exist; otherwise nothing is written back and Close is not reached.
                    IXMLNode Mr = XDoc.GetDocumentElement().GetChildNodes().FindNode("metadata");
                    if ((Mr != null)) {
                        IXMLNode Nr = Mr.GetChildNodes().FindNode("name");
                        if ((Nr != null)) {
                            Nr.SetText(NewName);
                            // The stream is emptied before the edited XML is saved into it, and
                            // the old metadata.xml entry is then replaced by a delete followed by
                            // an add.
                            MemStream.Clear();
                            XDoc.SaveToStream(MemStream);
                            MemStream.Seek(0, TSeekOrigin.soBeginning);
                            Zip.Delete("metadata.xml");
                            Zip.Zip(MemStream, "metadata.xml");
                            Zip.Close();
                        }
                    }
                }
                finally {
                    // The interface reference is dropped here rather than freed.
                    Zip = null;
                    MemStream.Free();
                }
            }
        }
        
        /// <summary>
        /// Generate the attributes in the tempalate</summary>
        internal void GenerateDgdAttributes(TDocumentGeneratorModel DgdModel, WpMetadataUnit.TWpMetadata Metadata, WpFileUnit.TWpFile WpFile, TTemplateUse UseOfTemplate) {
            // Copies archive-level details from FMetadata and per-file details from WpFile into
            // the model's template attribute, which SaveFile later reads back when writing an
            // archive.
            TAuditWpTemplateAttribute WpTemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel);
            DgdModel.UsePreCompile = true;
            // Set title
            if ((WpFile.Caption != "")) {
                // The title is the template name, a hyphen and the archive name; for example,
                // template "Intro" in archive "Base" gives "Intro-Base".
                DgdModel.Title = WpFile.TemplateName + ("-" 
                        + FMetadata.Name);
            }
            else {
                DgdModel.Title = WpFile.TemplateName + ("-" 
                        + FMetadata.Name);
            }
            WpTemplateAttribute.TemplateArchiveName = FMetadata.Name;
            WpTemplateAttribute.TemplateArchiveFileName = FMetadata.FileName;
            WpTemplateAttribute.TemplateArchiveVersion = FMetadata.Version;
            WpTemplateAttribute.TemplateType = FMetadata.TemplateType;
            WpTemplateAttribute.FileNameInArchive = WpFile.FileName;
            WpTemplateAttribute.TemplateDocCaption = WpFile.Caption;
            WpTemplateAttribute.Lang = WpFile.Language;
            WpTemplateAttribute.LangText = WpFile.LanguageText;
            WpTemplateAttribute.TemplateDocIdGuid = WpFile.Guid;
            WpTemplateAttribute.MakePureWp = WpFile.PureWp;
            WpTemplateAttribute.Category = WpFile.Category;
        }
        
        /// <summary>
        /// Create a connected WP</summary>
        internal void CreateConnectedWp(TDocumentGeneratorModel DgdModel, WpFileUnit.TWpFile WpFile, TWordProcessorModelManager WpModelManager) {
            // No word-processor model is created when no manager is passed or when FirstEmptyWpId
            // returns a value below 0.
            if ((WpModelManager != null)) {
                int NewId = AuditWpRoutinesUnit.TWpRoutines.FirstEmptyWpId(WpModelManager);
                if ((NewId > -1)) {
                    // The new model is linked by template GUID and language data, marked as a
                    // normal report with a fresh unique GUID, no reference and no financial year,
                    // and gets an attribute pointing back to the template model's identifier.
                    TWordProcessorModel WpModel = WpModelManager.InsertModel(NewId);
                    TAuditWpAttribute WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpModel);
                    WpAttribute.TemplateDocIdGuid = WpFile.Guid;
                    WpAttribute.LangText = WpFile.LanguageText;
                    WpAttribute.Lang = WpFile.Language;
                    WpAttribute.Category = WpFile.Category;
                    WpAttribute.ReportType = TReWpType.wtNormal;
                    WpAttribute.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                    WpAttribute.Reference = "";
                    WpAttribute.IsConnectedToFinancialYear = false;
                    WpAttribute.FinancialYearIndex = 0;
                    WpModel.Attributes.Add(new TDocumentGeneratorWordProcessorAttribute(DgdModel.Identifier));
                }
            }
        }
        
        public TWpTemplateArchive() {
            FUnZip = null;
        }
        
        public override void Dispose() {
            if (!this.Disposed_) {
                // FreeAndNil needs a variable passed by ref, so the interface is copied to an
                // object temporary, freed there, and the null result is assigned back.
                object ATmp = FUnZip;
                SysUtils.FreeAndNil(ref ATmp);
                FUnZip = ATmp as IZipFile;
                // Base Dispose frees the metadata and also checks Disposed_, so it must run before
                // the flag is set here.
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// extracts the metadata from the template archive file</summary>
        /// <param name="TemplateArchiveFile">
        /// filename with path of the archive</param>
        public void LoadMetadata([In()] string TemplateArchiveFile) {
            object ATmp;
            ATmp = FUnZip;
            // Any archive opened by an earlier call is released and the metadata cleared before
            // the new file is checked.
            SysUtils.FreeAndNil(ref ATmp);
            FUnZip = ATmp as IZipFile;
            FMetadata.Clear();
            // An old-format file raises an exception, leaving FUnZip null and the metadata empty.
            if (this.IsOldFormat(TemplateArchiveFile)) {
                throw new Exception(SysUtils.Format("Too old format in \"%0:S\"", new object[] {
                                TemplateArchiveFile}));
            }
            FUnZip = TZipFileFactory.GetZipFile();
            FUnZip.Open(TemplateArchiveFile, false);
            TMemoryStream StmMem = new TMemoryStream();
            try {
                // metadata.xml is read into memory and rewound before parsing; the archive path is
                // stored so GenerateDgdAttributes can record it.
                FUnZip.UnZip(StmMem, "metadata.xml");
                StmMem.Seek(0, TSeekOrigin.soBeginning);
                FMetadata.Load(StmMem);
                FMetadata.FileName = TemplateArchiveFile;
            }
            finally {
                StmMem.Free();
            }
        }
        
        /// <summary>
        /// Extracts a specified template document from the archive, with the specified GUID</summary>
        /// <param name="Guid">
        /// GUID that identifies the selected file</param>
        /// <param name="TemplateDgdManager">
        /// Shall contain the exracted gdg-dokument</param>
        /// <param name="WpModelManager">
        /// Shall contain the extracted wp information (optional)</param>
        /// <param name="UseOfTemplate">
        /// Type of use of how to use the template or archive (attach or only copy to the basedir)</param>
        /// <returns>
        /// The extracted template</returns>
        public override TDocumentGeneratorModel Extract([In()] string Guid, TDocumentGeneratorModelManager TemplateDgdManager, TWordProcessorModelManager WpModelManager, TTemplateUse UseOfTemplate) {
            TDocumentGeneratorModel DgdModel;
            // An existing model with the same template GUID is reused and overwritten; otherwise a
            // new model is inserted at the first free template id.
            DgdModel = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(TemplateDgdManager, Guid);
            // IF EXISTS, REPLACE THIS ONE !!!!
            if ((DgdModel == null)) {
                // we need to insert this template in the manager
                int DgdId = AuditWpRoutinesUnit.TWpRoutines.FirstEmptyTemplateId(TemplateDgdManager);
                DgdModel = TemplateDgdManager.InsertModel(DgdId, "");
            }
            // The GUID is looked up in the metadata loaded by LoadMetadata to find the entry's
            // file name inside the zip.
            int Index = Metadata.FileList.Find(Guid);
            WpFileUnit.TWpFile WpFile = Metadata.FileList[Index];
            String SourceName = WpFile.FileName;
            TMemoryStream StmMem = new TMemoryStream();
            try {
                FUnZip.UnZip(StmMem, SourceName);
                StmMem.Seek(0, TSeekOrigin.soBeginning);
                // Only entries with a .dgd extension, compared case-insensitively, are accepted;
                // their bytes are written to the model's own DGD file, and any other extension
                // raises an exception.
                if (SysUtils.AnsiSameText(SysUtils.ExtractFileExt(SourceName), ".dgd")) {
                    StmMem.SaveToFile(DgdModel.DgdFileName);
                }
                else {
                    throw new Exception("Too old template");
                }
            }
            finally {
                StmMem.Free();
            }
            // When the model has no DGD stream yet, it is loaded from the file just written.
            if (!DgdModel.HasDGDStream(null)) {
                DgdModel.DGDStream.LoadFromFile(DgdModel.DgdFileName);
            }
            this.GenerateDgdAttributes(DgdModel, Metadata, WpFile, UseOfTemplate);
            TAuditWpTemplateAttribute WpTemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(DgdModel);
            // A linked word-processor model is created only for templates not marked pure WP and
            // only when UseOfTemplate holds the enum's default value.
            if (!WpTemplateAttribute.MakePureWp && UseOfTemplate == default(TTemplateUse)) {
                this.CreateConnectedWp(DgdModel, WpFile, WpModelManager);
            }
            return DgdModel;
        }
        
        /// <summary>
        /// Renames a template archive</summary>
        /// <param name="FileName">
        /// the filename with path of the tempalte archive</param>
        /// <param name="NewName">
        /// the new name of the archive</param>
        /// <returns>
        /// TRUE, if the renaming os ok</returns>
        public static bool ChangeTemplateArchiveName([In()] string FileName, [In()] string NewName) {
            TWpTemplateArchive tw;
            bool Result;
            Result = true;
            // Any exception from creating the archive object or renaming is reported as error 5123
            // with its message and makes the result false; otherwise true is returned.
            try {
                tw = new TWpTemplateArchive();
                try {
                    tw.RenameTemplateArchive(FileName, NewName);
                }
                finally {
                    tw.Free();
                }
            }
            catch (Exception E) {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(default(CYVEVIAMessagesUnit.TErrMsgKind), 5123, 
                        SysUtils.Format("%0:S", new object[] {
                                E.Message}), "", "");
                Result = false;
            }
            return Result;
        }
        
        /// <summary>
        /// Gives the lowercase text stored in the purewp element of metadata.xml.
        /// </summary>
        private static string BoolToText(bool B) {
            if (B) {
                return "true";
            }
            else {
                return "false";
            }
        }
    }
}
