// WpMetadataUnit (001): the two readers that Load calls on an archive's metadata.xml, the manifest that
// TWpTemplateArchive.SaveFile writes: "metadata" (attributes file-version and version; name, description, state,
// law-of-template, app-version) and "languages" (language elements with lang and text, each listing its templates
// with file, name, title, purewp, category and guid). A missing node leaves the cleared values.
using Borland.Vcl;
using BasicXmlUnit;
using ReSimpleTypesUnit;
using WpFileUnit;

namespace WpMetadataUnit
{
  partial class TWpMetadata
  {
    static void LoadMetadata(TWpMetadata Self, IXMLNode Node)
    {
      if (Node == null) return;
      Self.FFileVersion = System.Convert.ToString(Node.GetAttribute("file-version"));
      Self.FVersion.ParseVersion(System.Convert.ToString(Node.GetAttribute("version")));
      Self.FName = TXml.GetTextElement(Node, "name");
      Self.FDescription = TXml.GetTextElement(Node, "description");
      // SaveFile marks the archives it writes as "own": the user's templates.
      if (TXml.GetTextElement(Node, "state") == "own") Self.FScope = TWpTemplateScope.wtsUser;
      Self.FTemplateType = AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit.TextToTemplateType(TXml.GetTextElement(Node, "law-of-template"));
      Self.FAppVersion.ParseVersion(TXml.GetTextElement(Node, "app-version"));
    }

    static void LoadLanguages(TWpMetadata Self, IXMLNode Node)
    {
      for (IXMLNode Lang = Node == null ? null : Node.GetChildNodes().First(); Lang != null; Lang = Lang.NextSibling())
      {
        IXMLNode Templates = Lang.GetLocalName() == "language" ? Lang.GetChildNodes().FindNode("templates") : null;
        for (IXMLNode T = Templates == null ? null : Templates.GetChildNodes().First(); T != null; T = T.NextSibling())
          if (T.GetLocalName() == "template")
            Self.FFileList.Add(new TWpFile(TXml.GetTextElement(T, "file"), TXml.GetTextElement(T, "name"), TXml.GetTextElement(T, "title"),
              System.Convert.ToString(Lang.GetAttribute("lang")), System.Convert.ToString(Lang.GetAttribute("text")), TXml.GetTextElement(T, "guid"),
              TXml.GetTextElement(T, "category"), "", TXml.GetTextElement(T, "purewp") == "true", "", "", ""));
      }
    }
  }
}
