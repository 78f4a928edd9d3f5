// 051's template document TDGDStream: the three routines its callers use and the first commit lacks, written from
// them and from what 014's report compiler reads: PreCompileXML writes the template as the compiler's input zip
// (njab.xml with the field addresses, formats and events; content.xml and styles.xml in the OpenOffice 1.0 format
// the node classes write into, with the pictures they name); RestoreFromTemplate puts nodes back as the template
// has them; GetDefaultHeadFootXml is the new head/foot group (a section with a header and a footer group).
using System;
using Borland.Vcl;
using BookmarkManagerUnit;
using DataProviderInterfaceUnit;
using NjXMLAddressManagerUnit;
using NjXMLFieldFormatManagerUnit;
using NjXMLStyleManagerUnit;

namespace DGDStreamUnit
{
  public partial class TDGDStream
  {
    const string NsOffice = "http://openoffice.org/2000/office", NsStyle = "http://openoffice.org/2000/style";

    static IXMLDocument NewOfficeDocument(string aRootName)
    {
      IXMLDocument Doc = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
      Doc.SetDocumentElement(Doc.CreateElement(aRootName, NsOffice));
      SetNameSpaces(Doc);
      Doc.GetDocumentElement().SetAttribute("xmlns:table", "http://openoffice.org/2000/table");
      Doc.GetDocumentElement().SetAttribute("xmlns:draw", "http://openoffice.org/2000/drawing");
      return Doc;
    }
    static void ZipDocument(CYVEVIAZipFileUnit.IZipFile Zip, IXMLDocument Doc, string EntryName)
    {
      var Stream = new TMemoryStream();
      Doc.SaveToStream(Stream);
      Stream.Position = 0;
      Zip.Zip(Stream, EntryName);
    }

    public void PreCompileXML(string ZIPFileName, IDataProvider DataProvider, TBookmarkManager BookmarkManager, uint Language)
    {
      if (FRootTreeNodeData == null) throw new Exception("The document has no content.");
      CurrentLanguage = Language;
      var Data = new TPreCompileData { DGDStream = this, BookmarkManager = BookmarkManager, FieldFormatManager = new TNjXMLFieldFormatManager(true), AddressManager = new TNjXMLAddressManager() };
      try
      {
        Data.ContentDomDocument = NewOfficeDocument("office:document-content");
        Data.BodyElement = Data.ContentDomDocument.GetDocumentElement().AddChild("office:body", NsOffice);
        Data.StylesDomDocument = NewOfficeDocument("office:document-styles");
        Data.ContentStyleManager = FStyleManager == null ? new TNjXMLStyleManager(true) : FStyleManager.CreateCopy();
        Data.StylesStyleManager = Data.ContentStyleManager.CreateCopy();
        Data.CurrentDomDocument = Data.ContentDomDocument; Data.CurrentStyleManager = Data.ContentStyleManager; Data.CurrentParentElement = Data.BodyElement;
        FRootTreeNodeData.PreCompile(Data);

        // styles.xml: the named styles, the page masters and the master pages with their headers and footers
        IXMLNode StylesRoot = Data.StylesDomDocument.GetDocumentElement();
        Data.StylesStyleManager.WriteXML(StylesRoot.AddChild("office:styles", NsOffice), true, false, false);
        StylesRoot.AddChild("office:automatic-styles", NsOffice); // the part the layout reads beside the named styles (none made here)
        IXMLNode Masters = StylesRoot.AddChild("office:master-styles", NsOffice);
        for (int i = 0; i < Data.PageStyles.Count; i++)
        {
          var Page = (TPreCompilePageStyle)Data.PageStyles[i];
          IXMLNode Master = Masters.AddChild("style:master-page", NsStyle);
          Master.SetAttributeNS("style:name", NsStyle, Page.MasterPageStyleName);
          Master.SetAttributeNS("style:page-master-name", NsStyle, Page.PageStyle.Style);
          if (Page.HeaderElement != null) Master.GetChildNodes().Add(Page.HeaderElement);
          if (Page.FooterElement != null) Master.GetChildNodes().Add(Page.FooterElement);
        }
        // content.xml: the styles made while compiling (automatic styles) before the body
        IXMLNode Auto = Data.ContentDomDocument.CreateElement("office:automatic-styles", NsOffice);
        Data.ContentDomDocument.GetDocumentElement().GetChildNodes().Insert(0, Auto);
        Data.ContentStyleManager.WriteXML(Auto, false, true, false);
        // njab.xml: the addresses and formats the fields refer to
        IXMLDocument Njab = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
        Njab.SetDocumentElement(Njab.CreateElement("njab:document", "http://www.njab.se"));
        Data.AddressManager.WriteXML(Njab.GetDocumentElement().AddChild("special-field-addresses", ""));
        Data.FieldFormatManager.WriteXML(Njab.GetDocumentElement().AddChild("special-field-formats", ""), false);

        if (System.IO.File.Exists(ZIPFileName)) System.IO.File.Delete(ZIPFileName);
        CYVEVIAZipFileUnit.IZipFile Zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
        Zip.Open(ZIPFileName, false);
        try
        {
          ZipDocument(Zip, Njab, "njab.xml");
          ZipDocument(Zip, Data.ContentDomDocument, "content.xml");
          ZipDocument(Zip, Data.StylesDomDocument, "styles.xml");
          for (int i = 0; i < Data.ImageFileNames.Count; i++)
            if (System.IO.File.Exists(Data.ImageFileNames[i])) Zip.Zip(Data.ImageFileNames[i]);
        }
        finally { Zip.Close(); }
      }
      finally { Data.Dispose(); }
    }

    /// <summary>Each node of Nodes (ids) takes again the content it has in the template the document was made from.</summary>
    public void RestoreFromTemplate(TStrings Nodes)
    {
      bool DeleteDgdFile = false;
      string TemplateDgd = GetTemplateDgdFile(ref DeleteDgdFile);
      if (string.IsNullOrEmpty(TemplateDgd) || FRootTreeNodeData == null) return;
      var Template = new TDGDStream(FDocumentKindsIncluded, TemplateDgd, FSystemTemplate, FExtendedEdit, FStyleManager);
      try
      {
        for (int i = 0; i < Nodes.Count; i++)
        {
          var Source = Template.RootTreeNodeData?.FindNodeById(Nodes[i]);
          var Dest = FRootTreeNodeData.FindNodeById(Nodes[i]);
          if (Source == null || Dest == null) continue;
          Dest.SetDomNodeElement(FDocument.GetDOMDocument().importNode(Source.NodeElement.GetDOMNode(), true));
          Dest.LoadChildren();
        }
      }
      finally
      {
        Template.Dispose();
        if (DeleteDgdFile) System.IO.File.Delete(TemplateDgd);
      }
    }

    public string GetDefaultHeadFootXml()
    {
      string Version = FSystemTemplate ? "1.0" : "0.1";
      Func<string, string, string, string> Group = (Kind, Name, Inner) => "<dordarex:group xmlns:dordarex=\"" + NsDordarex + "\" dordarex:id=\""
        + DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr() + "\" dordarex:name=\"" + Name + "\" dordarex:version=\"" + Version
        + "\" dordarex:group_kind=\"" + Kind + "\"" + Inner + "</dordarex:group>";
      return Group("section", "Header/Footer", " use-header=\"1\" use-footer=\"1\"><dordarex:groupdata/>"
        + Group("head", "Header", "><dordarex:groupdata/>") + Group("foot", "Footer", "><dordarex:groupdata/>"));
    }
  }
}
