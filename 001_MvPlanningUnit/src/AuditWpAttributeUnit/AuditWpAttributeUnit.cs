/*
 * Defines a word-processor attribute record that holds audit document metadata: the template
 * document id, language, category, report type, identifiers and a financial-year link. It converts
 * that record to and from a small XML document held in a memory stream, and a creator builds an
 * empty record for a matching id. Write builds a wp-attr root that carries a version attribute and
 * one child element per persisted field. Read parses such a stream back into the fields by element
 * name, so both sides must use the same names. User and LastUpdate live only in memory: Assign
 * copies them, but Write and Read do not. The interface members are explicit implementations that
 * forward to the internal ones.
 */
using System;
using Borland.Vcl;
namespace AuditWpAttributeUnit {

[Borland.Delphi.TUnitName("AuditWpAttributeUnit")]
public partial class TAuditWpAttribute : WordProcessorAttributes.IWordProcessorAttribute, System.IDisposable {
    /// <summary>
    /// Returns the class-wide Id constant, so every instance reports the same id that the creator
    /// matches on.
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
    /// Returns the object itself, so code that holds only the interface can reach the concrete
    /// class and its properties.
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
    /// Serialises the persisted fields into a fresh in-memory XML document and saves it into a new
    /// TMemoryStream, which the caller then owns. Each field becomes one child of wp-attr. For
    /// example, a default instance yields empty text elements, report-type as the ordinal of
    /// wtNormal, is-connected-to-financial-year false and financial-year-index 0.
    /// </summary>
    internal virtual global::Borland.Vcl.TStream Write()
    {
        global::Borland.Vcl.IXMLDocument Doc = new global::Borland.Vcl.TXMLDocument(null);
        Doc.SetOptions(0);
        Doc.SetActive(true);
        // Whitespace is kept both through the parse option and on the DOM itself, so leading or
        // trailing spaces in text values survive a Write then Read round trip; Read configures its
        // document the same way.
        Doc.SetParseOptions(Doc.GetParseOptions() | global::Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
        ((global::Borland.Vcl.IDOMParseOptions)(object) Doc.GetDOMDocument()).preserveWhiteSpace = true;
        Doc.SetEncoding("ISO-8859-1");
        Doc.SetDocumentElement(Doc.CreateElement("wp-attr", ""));
        // The version attribute records cFileVersion as decimal text, for example "1", and Read
        // parses it back with StrToInt.
        Doc.GetDocumentElement().SetAttribute("version", global::Borland.Vcl.OleVariantHelper.op_Implicit(global::Borland.Vcl.Units.SysUtils.IntToStr(AuditWpAttributeUnit.TAuditWpAttribute.cFileVersion)));
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "template-doc-id-guid", FTemplateDocIdGuid);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "lang-text", FLangText);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "lang", FLang);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "category", FCategory);
        // The enum is narrowed through byte to sbyte before AddIntElement, and Read reverses this
        // by casting the integer to byte and then to TReWpType. An ordinal of 3, say, is written
        // as 3 and read back as the same member.
        BasicXmlUnit.TXml.AddIntElement(Doc.GetDocumentElement(), "report-type", (sbyte) ((byte) (FReportType)));
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "unique-guid", FUniqueGuid);
        BasicXmlUnit.TXml.AddTextElement(Doc.GetDocumentElement(), "reference", FReference);
        BasicXmlUnit.TXml.AddBoolElement(Doc.GetDocumentElement(), "is-connected-to-financial-year", FIsConnectedToFinancialYear);
        BasicXmlUnit.TXml.AddIntElement(Doc.GetDocumentElement(), "financial-year-index", FFinancialYearIndex);
        // A new stream is created on every call, so each caller gets an independent buffer.
        global::Borland.Vcl.TStream Stream = new global::Borland.Vcl.TMemoryStream();
        Doc.SaveToStream(Stream);
        return Stream;
    }
    global::Borland.Vcl.TStream WordProcessorAttributes.IWordProcessorAttribute.Write()
    {
        return this.Write();
    }
    /// <summary>
    /// Loads an XML stream in the layout Write produces and overwrites every persisted field from
    /// the root's child elements, looked up by name; User and LastUpdate keep their values. The
    /// version attribute is converted first, so a non-numeric version stops the read before any
    /// field is changed.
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
        FTemplateDocIdGuid = BasicXmlUnit.TXml.GetTextElement(T, "template-doc-id-guid");
        FLangText = BasicXmlUnit.TXml.GetTextElement(T, "lang-text");
        FLang = BasicXmlUnit.TXml.GetTextElement(T, "lang");
        FCategory = BasicXmlUnit.TXml.GetTextElement(T, "category");
        // The stored integer is narrowed to byte before becoming the enum, which matches the byte
        // cast used in Write.
        FReportType = ((ReSimpleTypesUnit.TReWpType) (byte) (BasicXmlUnit.TXml.GetIntElement(T, "report-type")));
        FUniqueGuid = BasicXmlUnit.TXml.GetTextElement(T, "unique-guid");
        FReference = BasicXmlUnit.TXml.GetTextElement(T, "reference");
        FIsConnectedToFinancialYear = BasicXmlUnit.TXml.GetBoolElement(T, "is-connected-to-financial-year");
        FFinancialYearIndex = BasicXmlUnit.TXml.GetIntElement(T, "financial-year-index");
    }
    void WordProcessorAttributes.IWordProcessorAttribute.Read(global::Borland.Vcl.TStream Stream)
    {
        this.Read(Stream);
    }
    /// <summary>
    /// Fixed identifier returned by GetId; the creator builds this class only for an id that
    /// matches this value.
    /// </summary>
    public const  string Id = "{467B9142-D31F-4FF2-8F1B-C2C6B96F14EF}";
    /// <summary>
    /// Format version stamped on the wp-attr root by Write.
    /// </summary>
    internal const byte cFileVersion = 1;

    internal string FTemplateDocIdGuid;
    /// <summary>
    /// FUser and FLastUpdate are copied by Assign but are not part of the XML that Write produces.
    /// </summary>
    internal string FUser;
    internal CYVEVIADateUnit.TCyveviaDate FLastUpdate = null;
    internal string FLangText;
    internal string FLang;
    internal string FCategory;
    internal ReSimpleTypesUnit.TReWpType FReportType;
    internal string FUniqueGuid;
    internal string FReference;
    internal bool FIsConnectedToFinancialYear;
    internal int FFinancialYearIndex;
    protected internal bool Disposed_ = false;
    /// <summary>
    /// Starts every string field empty, the report type at wtNormal, the financial-year link off
    /// with index 0, and LastUpdate as a new date object set by CurrentDate. A fresh instance can
    /// therefore be written at once and emits a complete set of elements.
    /// </summary>
    public TAuditWpAttribute()
    {
        FTemplateDocIdGuid = "";
        FLangText = "";
        FLang = "";
        FUser = "";
        FLastUpdate = new CYVEVIADateUnit.TCyveviaDate();
        FLastUpdate.CurrentDate();
        FCategory = "";
        FReportType = ReSimpleTypesUnit.TReWpType.wtNormal;
        FUniqueGuid = "";
        FReference = "";
        IsConnectedToFinancialYear = false;
        FinancialYearIndex = 0;
    }
    /// <summary>
    /// Sets the Disposed_ flag on the first call; later calls do nothing further.
    /// </summary>
    public virtual void Dispose()
    {
        if (!Disposed_) {
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Copies every field from Source, including User and LastUpdate, and Source must not be null.
    /// LastUpdate is copied into this instance's own date object through its Assign rather than by
    /// taking Source's reference, so FLastUpdate must already exist here.
    /// </summary>
    public void Assign(AuditWpAttributeUnit.TAuditWpAttribute Source)
    {
        FTemplateDocIdGuid = Source.TemplateDocIdGuid;
        FUser = Source.User;
        FLastUpdate.Assign(Source.LastUpdate);
        FLangText = Source.LangText;
        FLang = Source.Lang;
        FCategory = Source.Category;
        FReportType = Source.ReportType;
        FUniqueGuid = Source.UniqueGuid;
        FReference = Source.Reference;
        FIsConnectedToFinancialYear = Source.IsConnectedToFinancialYear;
        FFinancialYearIndex = Source.FinancialYearIndex;
    }

    [System.ComponentModel.Browsable(false)]
    public string TemplateDocIdGuid {
        get => FTemplateDocIdGuid;
        set => FTemplateDocIdGuid = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string User {
        get => FUser;
        set => FUser = value;
    }
    [System.ComponentModel.Browsable(false)]
    public CYVEVIADateUnit.TCyveviaDate LastUpdate {
        get => FLastUpdate;
        set => FLastUpdate = value;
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
    public string Category {
        get => FCategory;
        set => FCategory = value;
    }
    [System.ComponentModel.Browsable(false)]
    public ReSimpleTypesUnit.TReWpType ReportType {
        get => FReportType;
        set => FReportType = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string UniqueGuid {
        get => FUniqueGuid;
        set => FUniqueGuid = value;
    }
    [System.ComponentModel.Browsable(false)]
    public string Reference {
        get => FReference;
        set => FReference = value;
    }
    [System.ComponentModel.Browsable(false)]
    public bool IsConnectedToFinancialYear {
        get => FIsConnectedToFinancialYear;
        set => FIsConnectedToFinancialYear = value;
    }
    [System.ComponentModel.Browsable(false)]
    public int FinancialYearIndex {
        get => FFinancialYearIndex;
        set => FFinancialYearIndex = value;
    }
    #region MetaClass 
    /// <summary>
    /// The MetaClass region forwards TObject-style members (Free, ClassType, class-name and
    /// inheritance queries, method and field lookup, message dispatch) to TObjectHelper, passing
    /// either this instance or the Self metaclass.
    /// </summary>
    public void Free() => global::Borland.Delphi.TObjectHelper.Free(this);
    
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => global::Borland.Delphi.TObjectHelper.ClassType(this);
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string ClassName(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Type ClassInfo(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self,
      global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string MethodName(
      global::AuditWpAttributeUnit.TAuditWpAttribute.MetaClass Self,
      global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName) => global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    
    public void Dispatch(ref object Message) => global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    #endregion
}

[Borland.Delphi.TUnitName("AuditWpAttributeUnit")]
public partial class TAuditWpAttributeCreator : WordProcessorAttributes.IWordProcessorAttributeCreator {
    /// <summary>
    /// Builds a new default TAuditWpAttribute when the call on aId and Id yields zero, and returns
    /// null for any other id. A null result therefore means this creator does not handle that id.
    /// </summary>
    public WordProcessorAttributes.IWordProcessorAttribute
    CreateWordProcessorAttribute(
            string aId)
    {
        if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aId, AuditWpAttributeUnit.TAuditWpAttribute.Id) == 0)) {
            return new global::AuditWpAttributeUnit.TAuditWpAttribute();
        } else {
            return null;
        }
    }
    #region MetaClass 
    /// <summary>
    /// Same forwarding helpers as in TAuditWpAttribute, typed to this creator's metaclass.
    /// </summary>
    public void Free() => global::Borland.Delphi.TObjectHelper.Free(this);
    
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => global::Borland.Delphi.TObjectHelper.ClassType(this);
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string ClassName(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool ClassNameIs(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string Name)
    {
      return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Type ClassInfo(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self)
    {
      return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static bool InheritsFrom(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self,
      global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self,
      [global::System.Runtime.InteropServices.In] string AName)
    {
      return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [global::Borland.Delphi.TMethod(4u)]
    public static string MethodName(
      global::AuditWpAttributeUnit.TAuditWpAttributeCreator.MetaClass Self,
      global::System.Reflection.MemberInfo ACode)
    {
      return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([global::System.Runtime.InteropServices.In] string AName) => global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    
    public void Dispatch(ref object Message) => global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    #endregion
}
}
