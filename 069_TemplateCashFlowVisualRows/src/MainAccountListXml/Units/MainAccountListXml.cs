/*
 * Reads and creates XML documents whose root element is main-account-list, bound to
 * TXMLMainAccountListType. LoadMainAccountList parses a stream, while NewMainAccountList starts a
 * new document with version MALXmlVersion. Both use the same root name and TargetNamespace, so a
 * document made by one binds the same way as one read by the other.
 */
namespace MainAccountListXml.Units {
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System.Runtime.CompilerServices;

  public sealed class MainAccountListXml {
    public const string TargetNamespace = @"";
    /// <summary>
    /// Passed as the XML version of new documents only; a loaded document keeps whatever its stream
    /// declares.
    /// </summary>
    public const string MALXmlVersion = @"1.0";

    static MainAccountListXml() {
      RuntimeHelpers.RunClassConstructor(typeof(MainAccountListXml).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlDoc).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }
    
    public static IXMLMainAccountListType LoadMainAccountList(TStream Stream) {
      IXMLDocument Doc = new TXMLDocument(null);
      // Whitespace preservation has to be set before LoadFromStream, because it governs how the
      // text is parsed.
      Doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
      // xetUnknown passes no encoding hint of its own to the load.
      Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
      return (IXMLMainAccountListType)Doc.GetDocBinding("main-account-list", TXMLMainAccountListType.MetaClass.Instance, TargetNamespace);
    }
    
    public static IXMLMainAccountListType NewMainAccountList() => (IXMLMainAccountListType)XmlDoc.NewXMLDocument(MALXmlVersion).GetDocBinding("main-account-list", TXMLMainAccountListType.MetaClass.Instance, TargetNamespace);

    
    private sealed class TypeReferences {
      private IXMLMainAccountListType IXMLMainAccountListType;
      private IXMLAccountsType IXMLAccountsType;
      private IXMLAccountType IXMLAccountType;
      private TXMLMainAccountListType TXMLMainAccountListType;
      private TXMLAccountsType TXMLAccountsType;
      private TXMLAccountType TXMLAccountType;
    }
}
}
