/*
 * Defines a word-processor attribute record that describes a template taken from a template
 * archive: its archive name, file name and build version, template type, document id, language,
 * category, caption and flags. The record is converted to and from an XML wp-attr document in a
 * memory stream, and a creator keyed on its Id builds new instances. Write emits a version
 * attribute and one child element per persisted field, and Read restores the fields by looking up
 * the same element names. FileNameInArchive is copied by Assign but is never written or read. The
 * interface methods are explicit forwards to the internal members.
 */
using System;
using Borland.Vcl;
namespace AuditWpTemplateAttributeUnit {

[Borland.Delphi.TUnitName("AuditWpTemplateAttributeUnit")]
public partial class TAuditWpTemplateAttribute : WordProcessorAttributes.IWordProcessorAttribute, System.IDisposable {
    /// <summary>
    /// Every instance reports the same Id constant, which is the value the creator checks.
    /// </summary>
    internal string GetId()
    {
        return Id;
    }
    string WordProcessorAttributes.IWordProcessorAttribute.GetId()
    {
        return this.GetId();
    }
    /// <summary>
    /// Returns this, so code holding only the interface can cast back to TAuditWpTemplateAttribute
    /// and reach its properties.
    /// </summary>
    internal object GetInstance()
    {
        return this;
    }
    object WordProcessorAttributes.IWordProcessorAttribute.GetInstance()
    {
        return this.GetInstance();
    }
    /// <summary>
    /// Builds the XML tree for the persisted fields and saves it into a new TMemoryStream, which
    /// the caller then owns. With constructor defaults, template-archive-version holds the ToString
    /// text of a version whose four parts are all -1, template-type holds the ordinal of ttNoType,
    /// and make-pure-wp is false.
    /// </summary>
    internal virtual global::Borland.Vcl.TStream Write()
    {
        global::Borland.Vcl.IXMLDocument Doc = new global::Borland.Vcl.TXMLDocument(null);
        Doc.SetOptions(0);
        Doc.SetActive(true);
        // Keeping whitespace on both the parse options and the DOM lets text such as captions or
        // archive names keep surrounding spaces across a round trip; Read sets the same flags.
        Doc.SetParseOptions(Doc.GetParseOptions() | global::Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
        ((global::Borland.Vcl.IDOMParseOptions)(object) Doc.GetDOMDocument()).preserveWhiteSpace = true;
        Doc.SetEncoding("ISO-8859-1");
        Doc.SetDocumentElement(Doc.CreateElement("wp-attr", ""));
        // The root version attribute carries cFileVersion as decimal text.
        Doc.GetDocumentElement().SetAttribute("version", global::Borland.Vcl.OleVariantHelper.op_Implicit(global::Borland.Vcl.Units.SysUtils.IntToStr(AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.cFileVersion)));
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "template-archive-name", FTemplateArchiveName);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "template-archive-file-name", FTemplateArchiveFileName);
        // The version is stored as text via ToString and restored in Read with ParseVersion, so
        // those two formats must stay compatible.
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "template-archive-version", TemplateArchiveVersion.ToString());
        // Template type is written as its ordinal narrowed through byte and sbyte. Read casts the
        // integer back through byte to TTemplateType, so ordinal 1 round-trips as 1.
        BasicXmlUnit.TXml.AddIntElement(Doc.GetDocumentElement(), "template-type", (sbyte) ((byte) (FTemplateType)));
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "template-doc-id-guid", FTemplateDocIdGuid);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "lang-text", FLangText);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "lang", FLang);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "category", FCategory);
        BasicXmlUnit.TXml.AddBoolElement(Doc.GetDocumentElement(), "make-pure-wp", FMakePureWp);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "template-doc-caption", FTemplateDocCaption);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "unique-guid", FUniqueGuid);
        // Each call returns a fresh stream, and nothing is cached between calls.
        global::Borland.Vcl.TStream Stream = new global::Borland.Vcl.TMemoryStream();
        Doc.SaveToStream(Stream);
        return Stream;
    }
    global::Borland.Vcl.TStream WordProcessorAttributes.IWordProcessorAttribute.Write()
    {
        return this.Write();
    }
    /// <summary>
    /// Parses a stream in the layout Write produces and overwrites each persisted field from the
    /// root's child elements; FileNameInArchive is left as it was. The version attribute is
    /// converted with StrToInt before any field is assigned, so a non-numeric version leaves the
    /// object unchanged.
    /// </summary>
    internal virtual void Read(global::Borland.Vcl.TStream Stream)
    {
        int Version;
        global::Borland.Vcl.IXMLDocument Doc = new global::Borland.Vcl.TXMLDocument(null);
        Doc.SetOptions(0);
        Doc.SetActive(true);
        Doc.SetParseOptions(Doc.GetParseOptions() | global::Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
        ((global::Borland.Vcl.IDOMParseOptions)(object) Doc.GetDOMDocument()).preserveWhiteSpace = true;
        Doc.LoadFromStream(Stream, 0);
        global::Borland.Vcl.IXMLNode T = Doc.GetDocumentElement();
        Version = global::Borland.Vcl.Units.SysUtils.StrToInt(global::Borland.Vcl.OleVariantHelper.op_Implicit(T.GetAttribute("version")));
        FTemplateArchiveName = BasicXmlUnit.TXml.GetTextElement(T, "template-archive-name");
        FTemplateArchiveFileName = BasicXmlUnit.TXml.GetTextElement(T, "template-archive-file-name");
        // ParseVersion is called on the existing FTemplateArchiveVersion rather than assigning a
        // new value, so the result depends on that method accepting the text that ToString wrote.
        FTemplateArchiveVersion.ParseVersion(BasicXmlUnit.TXml.GetTextElement(T, "template-archive-version"));
        FTemplateType = ((ReSimpleTypesUnit.TTemplateType) (byte) (BasicXmlUnit.TXml.GetIntElement(T, "template-type")));
        FTemplateDocIdGuid = BasicXmlUnit.TXml.GetTextElement(T, "template-doc-id-guid");
        FLangText = BasicXmlUnit.TXml.GetTextElement(T, "lang-text");
        FLang = BasicXmlUnit.TXml.GetTextElement(T, "lang");
        FCategory = BasicXmlUnit.TXml.GetTextElement(T, "category");
        FMakePureWp = BasicXmlUnit.TXml.GetBoolElement(T, "make-pure-wp");
        FTemplateDocCaption = BasicXmlUnit.TXml.GetTextElement(T, "template-doc-caption");
        FUniqueGuid = BasicXmlUnit.TXml.GetTextElement(T, "unique-guid");
    }
    void WordProcessorAttributes.IWordProcessorAttribute.Read(global::Borland.Vcl.TStream Stream)
    {
        this.Read(Stream);
    }
    /// <summary>
    /// Identifier this attribute type is known by. GetId returns it, and the creator builds this
    /// class only when the requested id matches it.
    /// </summary>
    public const  string Id = "{9B7EB8D6-843E-4125-A0A6-73C86BE4C894}";
    /// <summary>
    /// Format version stamped on the wp-attr root by Write.
    /// </summary>
    internal const byte cFileVersion = 1;
    internal string FTemplateArchiveName;
    internal string FTemplateArchiveFileName;
    /// <summary>
    /// Archive build version, which the constructor starts with all four parts set to -1.
    /// </summary>
    internal VersionUnit.TBuildVersion FTemplateArchiveVersion;
    internal ReSimpleTypesUnit.TTemplateType FTemplateType;
    internal string FTemplateDocIdGuid;
    internal string FLangText;
    internal string FLang;
    /// <summary>
    /// Kept only in memory: it is set through FileNameInArchive and copied by Assign, but it is
    /// absent from the XML.
    /// </summary>
    internal string FFileNameInArchive;
    internal string FCategory;
    internal bool FMakePureWp;
    internal string FTemplateDocCaption;
    internal string FUniqueGuid;
    protected internal bool Disposed_ = false;
    /// <summary>
    /// Puts every field into a known empty state: strings are empty, the archive version has all
    /// four parts at -1 through Init, the template type is ttNoType, and MakePureWp is false. A
    /// fresh instance can be written at once.
    /// </summary>
    public TAuditWpTemplateAttribute()
    {
        FTemplateArchiveName = "";
        FTemplateArchiveFileName = "";
        FTemplateArchiveVersion.Init(-(1), -(1), -(1), -(1));
        FTemplateType = ReSimpleTypesUnit.TTemplateType.ttNoType;
        FTemplateDocIdGuid = "";
        FLangText = "";
        FLang = "";
        FFileNameInArchive = "";
        FCategory = "";
        FMakePureWp = false;
        FTemplateDocCaption = "";
        FUniqueGuid = "";
    }
    /// <summary>
    /// Marks the instance disposed on the first call and ignores later calls.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_) {
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Copies all fields from Source, including FileNameInArchive, which Write and Read leave out;
    /// Source must not be null. TemplateArchiveVersion is taken by plain assignment of the property
    /// value.
    /// </summary>
    public void Assign(AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute Source)
    {
        FTemplateArchiveName = Source.TemplateArchiveName;
        FTemplateArchiveFileName = Source.TemplateArchiveFileName;
        FTemplateArchiveVersion = Source.TemplateArchiveVersion;
        FTemplateType = Source.TemplateType;
        FTemplateDocIdGuid = Source.TemplateDocIdGuid;
        FLangText = Source.LangText;
        FLang = Source.Lang;
        FFileNameInArchive = Source.FileNameInArchive;
        FCategory = Source.Category;
        FMakePureWp = Source.MakePureWp;
        FTemplateDocCaption = Source.TemplateDocCaption;
        FUniqueGuid = Source.UniqueGuid;
    }
    [System.ComponentModel.Browsable(false)]
    public string TemplateArchiveName {
        get => FTemplateArchiveName;
        set => FTemplateArchiveName = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string TemplateArchiveFileName {
        get => FTemplateArchiveFileName;
        set => FTemplateArchiveFileName = value;
    }
    /// <summary>
    /// The getter and setter work on the field directly, so a version assigned here is what Write
    /// serialises through ToString.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public VersionUnit.TBuildVersion TemplateArchiveVersion {
        get => FTemplateArchiveVersion;
        set => FTemplateArchiveVersion = value;
    }
    [System.ComponentModel.Browsable(false)]
    public ReSimpleTypesUnit.TTemplateType TemplateType {
        get => FTemplateType;
        set => FTemplateType = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string TemplateDocIdGuid {
        get => FTemplateDocIdGuid;
        set => FTemplateDocIdGuid = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string LangText {
        get => FLangText;
        set => FLangText = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string Lang {
        get => FLang;
        set => FLang = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string FileNameInArchive {
        get => FFileNameInArchive;
        set => FFileNameInArchive = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string Category {
        get => FCategory;
        set => FCategory = value;
    }
    [System.ComponentModel.Browsable(false)]
    public bool MakePureWp {
        get => FMakePureWp;
        set => FMakePureWp = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string TemplateDocCaption {
        get => FTemplateDocCaption;
        set => FTemplateDocCaption = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string UniqueGuid {
        get => FUniqueGuid;
        set => FUniqueGuid = value;
    }
    #region MetaClass 
    /// <summary>
    /// The MetaClass region routes the TObject-style members, both instance and class-level, to
    /// TObjectHelper with this object or the Self metaclass.
    /// </summary>
    public void Free() => global::Borland.Delphi.TObjectHelper.Free(this);
    
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => global::Borland.Delphi.TObjectHelper.ClassType(this);
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string ClassName(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Type ClassInfo(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self,
      global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string MethodName(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.MetaClass Self,
      global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName) => global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    
    public void Dispatch(ref object Message) => global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    #endregion
}

[Borland.Delphi.TUnitName("AuditWpTemplateAttributeUnit")]
public partial class TAuditWpTemplateAttributeCreator : WordProcessorAttributes.IWordProcessorAttributeCreator {
    /// <summary>
    /// Returns a new default TAuditWpTemplateAttribute when the call on aId and the Id constant
    /// yields zero, and null otherwise. A null result tells the caller that this creator does not
    /// produce the requested attribute.
    /// </summary>
    public WordProcessorAttributes.IWordProcessorAttribute
    CreateWordProcessorAttribute(
            string aId)
    {
        if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aId, AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute.Id) == 0)) {
            return new global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute();
        } else {
            return null;
        }
    }
    #region MetaClass 
    /// <summary>
    /// Forwarding helpers matching those of the attribute class, typed to this creator's metaclass.
    /// </summary>
    public void Free() => global::Borland.Delphi.TObjectHelper.Free(this);
    
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => global::Borland.Delphi.TObjectHelper.ClassType(this);
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string ClassName(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Type ClassInfo(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self,
      global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string MethodName(
      global::AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator.MetaClass Self,
      global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName) => global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    
    public void Dispatch(ref object Message) => global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    #endregion
}
}
