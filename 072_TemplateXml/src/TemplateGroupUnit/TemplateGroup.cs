/*
 * Holds the per-language data of a group template and loads it from the archive's XML. TLanguage
 * keeps one language's id, display text and ordered file metadata, read from an XML language node
 * or built empty from an id and text. TTemplateGroup's InitMetadata extracts metadata.xml from the
 * archive, reads the group metadata, and creates one TLanguage per language entry. Data files are
 * added per language: the file's metadata is appended to that language's list and the stream is
 * stored in the archive under the metadata's filename. Both classes free their lists on Dispose.
 */
namespace TemplateGroupUnit {
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TemplateFileBaseUnit;
using TemplateMetadataUnit;
using TemplateXml;

[TUnitName("TemplateGroupUnit")]
public partial class TLanguage : System.IDisposable {
  /// <summary>
  /// File metadata in XML or insertion order; the XML constructor creates it, and the count and
  /// indexer read it.
  /// </summary>
  internal TObjectList FFileList;
  internal String FId;
  internal String FText;
  internal int GetFileCount() {
    return this.FFileList.Count;
  }
  /// <summary>
  /// The index goes to the list unchecked, and the item is cast to TFileMetadata.
  /// </summary>
  internal TFileMetadata GetFileMetadata(int Index) {
    return ((TFileMetadata)(this.FFileList[Index]));
  }
  /// <summary>
  /// Clears earlier entries first, so a repeated read replaces the list instead of appending to it;
  /// adds one TFileMetadata per Templates entry, in order.
  /// </summary>
  internal void Read(IXMLLanguageType XmlData) {
    int i = 0;
    this.FFileList.Clear();
    this.FId = XmlData.Lang;
    this.FText = XmlData.Text;
    for (i = 0; i <= XmlData.Templates.Count - 1; i++) {
      this.FFileList.Add(new TFileMetadata(XmlData.Templates[i]));
    }
  }
  [Browsable(false)]
  public String Id {
    get {
      return this.FId;
    }
  }
  
  [Browsable(false)]
  public String Text {
    get {
      return this.FText;
    }
  }
  
  [Browsable(false)]
  [IndexerName("FileMetadata")]
  public TFileMetadata this[int Index] {
    get {
      return this.GetFileMetadata(Index);
    }
  }
  [Browsable(false)]
  public int FileCount {
    get {
      return this.GetFileCount();
    }
  }
  
  protected internal bool Disposed_;
  
  /// <summary>
  /// A null XmlData leaves an empty list with no id or text; the id/text constructor relies on
  /// this.
  /// </summary>
  public TLanguage([DefaultParameterValue(null)] IXMLLanguageType XmlData)  {
    this.FFileList = new TObjectList();
    if (XmlData != null) {
      this.Read(XmlData);
    }
  }
  /// <summary>
  /// Chains to the null-XML constructor so the file list exists before the id and text are set.
  /// </summary>
  public TLanguage(String aId, String aText)
  : this(null) {
    this.FId = aId;
    this.FText = aText;
  }
  public TLanguage() {
  }
  /// <summary>
  /// Disposed_ makes a second call a no-op; FreeAndNil goes through an object local and the cast
  /// back leaves FFileList null.
  /// </summary>
  public virtual void Dispose() {
    if (! this.Disposed_) {
      object FileList = this.FFileList;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref FileList);
      this.FFileList = FileList as TObjectList;
      this.Disposed_ = true;
    }
  }
}

[TUnitName("TemplateGroupUnit")]
public partial class TTemplateGroup : TTemplateFileBase {
  /// <summary>
  /// Created by whichever of InitMetadata or the constructor body runs first; both check for null.
  /// </summary>
  internal TObjectList FLanguageList;
  
  internal int GetFileCount([In]String Language) {
    return this.GetLanguage(Language).FileCount;
  }
  internal TLanguage GetLanguage(int Index) {
    return ((TLanguage)(this.FLanguageList[Index]));
  }
  
  internal int GetLanguageCount() {
    return this.FLanguageList.Count;
  }
  
  /// <summary>
  /// Returns true only if extraction, parsing and reading all succeed; any exception is swallowed
  /// and yields false, possibly leaving some languages already added after the Clear.
  /// </summary>
  protected internal override bool InitMetadata() {
    bool result_ = false;
    if (this.FLanguageList == null) {
      this.FLanguageList = new TObjectList();
    }
    try {
      this.FLanguageList.Clear();
      {TMemoryStream S = new TMemoryStream();
      try {
        this.ExtractStream("metadata.xml", S);
        IXMLGroupTemplateType GroupTemplate = TemplateXml.Units.TemplateXml.LoadGroupTemplate(S);
        Metadata.Read(GroupTemplate.Metadata, false);
        for (int i = 0; i <= GroupTemplate.Languages.Count - 1; i++) {
          this.FLanguageList.Add(new TLanguage(GroupTemplate.Languages[i]));
        }
      }
      finally {
        // The memory stream is freed before the catch runs, even when parsing fails.
        S.Free();
      }}
      result_ = true;
    }
    catch (Exception) {
    }
    return result_;
  }
  public TTemplateGroup(String aFilename, [DefaultParameterValue(TTemplateFileMode.tfmRead)]TTemplateFileMode aFileMode)
  : base(TTemplateKind.tkGroup, aFilename, aFileMode) {
    if (this.FLanguageList == null) {
      this.FLanguageList = new TObjectList();
    }
  }
  /// <summary>
  /// Frees the language list before the base class disposes; Disposed_ is set last so a second call
  /// does nothing.
  /// </summary>
  public override void Dispose() {
    if (! this.Disposed_) {
      object LanguageList = this.FLanguageList;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref LanguageList);
      this.FLanguageList = LanguageList as TObjectList;
      base.Dispose();
      this.Disposed_ = true;
    }
  }
  /// <summary>
  /// Metadata is added first, so an unknown language throws before anything is written to the
  /// archive.
  /// </summary>
  public void AddDataFile(TStream DataStream, String LanguageId, TFileMetadata FileMetadata) {
    this.AddFileMetadata(LanguageId, FileMetadata);
    this.AddFile(FileMetadata.Filename, DataStream);
  }
  /// <summary>
  /// An id that already exists is ignored silently, and its text is not updated.
  /// </summary>
  public void AddLanguage(String LanguageId, String LanguageText) {
    if (this.GetLanguage(LanguageId) == null) {
      TLanguage ALanguage = new TLanguage(LanguageId, LanguageText);
      this.FLanguageList.Add(ALanguage);
    }
  }
  /// <summary>
  /// Throws with the language id in the message when the language is unknown; otherwise appends
  /// without checking for duplicate filenames.
  /// </summary>
  public void AddFileMetadata(String LanguageId, TFileMetadata FileMetadata) {
    TLanguage ALanguage = this.GetLanguage(LanguageId);
    if (ALanguage == null) {
      throw new Exception("TTemplateGroup.AddFileMetadata: Language \"" + LanguageId + "\" does not exist.");
    }
    ALanguage.FFileList.Add(FileMetadata);
  }
  /// <summary>
  /// Returns null for an unknown language instead of throwing, unlike AddFileMetadata.
  /// </summary>
  public TFileMetadata FindFileMetadata([In]String LanguageId, [In]String Filename) {
    TFileMetadata result_ = null;
    TLanguage ALanguage = this.GetLanguage(LanguageId);
    if (ALanguage != null) {
      result_ = ALanguage.FindFileMetadata(Filename);
    } else {
      result_ = null;
    }
    return result_;
  }
  [Browsable(false)]
  [IndexerName("Languages")]
  public TLanguage this[int Index] {
    get {
      return this.GetLanguage(Index);
    }
  }
  [Browsable(false)]
  public int LanguageCount {
    get {
      return this.GetLanguageCount();
    }
  }
  
  [SpecialName]
  public TFileMetadata get_FileMetadata([In]String Language, [In]int Index) {
    return this.GetFileMetadata(Language, Index);
  }
  
  [SpecialName]
  public int get_FileCount([In]String Language) {
    return this.GetFileCount(Language);
  }
}
}
