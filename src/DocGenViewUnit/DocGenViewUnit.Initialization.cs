// 022's document generator view unit (DocGenViewUnit): its Initialization, which the unit class's constructor calls and
// the first commit lacks, written as the inverse of the unit's Finalization: the view's creator joins the document
// generator's view factory, and each node class gets its frame. The TOC and import-group frames' own files are not in
// the repository, so those node classes get none (TDgdFrameFactory.GetFrame raises for them).
using DgdFrameFactoryUnit;

namespace DocGenViewUnit.Units
{
  public sealed partial class DocGenViewUnit
  {
    public static void Initialization()
    {
      DocGenViewCreator = new TDocGenView.TCreator();
      DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.AddFactory(DocGenViewCreator);
      var F = TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c;
      TDgdFrameFactory.RegisterFrame(F, TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData.__ncf27b62ebdff56b1db5c7e39.__nb235c1e93c71e7796b98d39c, (n, o, p) => DocumentInfoFrameUnit.TDocumentInfoFrame.GetFrame(new DocumentInfoFrameUnit.p(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeExternalGroupDataUnit.TTreeNodeExternalGroupData.__na37d347eba99610e5544b1d0.__nb235c1e93c71e7796b98d39c, (n, o, p) => ExternalGroupFrameUnit.TExternalGroupFrame.GetFrame(new ExternalGroupFrameUnit.r(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData.__n39a68439a100c434830bac4e.__nb235c1e93c71e7796b98d39c, (n, o, p) => FooterGroupFrameUnit.TFooterGroupFrame.GetFrame(new FooterGroupFrameUnit.q(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeHeaderGroupDataUnit.TTreeNodeHeaderGroupData.__n81a3eed1189d6f8381bd99de.__nb235c1e93c71e7796b98d39c, (n, o, p) => HeaderGroupFrameUnit.THeaderGroupFrame.GetFrame(new HeaderGroupFrameUnit.s(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeHeadFootGroupDataUnit.TTreeNodeHeadFootGroupData.__n81c248ee3b4c5ebe52207f76.__nb235c1e93c71e7796b98d39c, (n, o, p) => HeadFootGroupFrameUnit.THeadFootGroupFrame.GetFrame(new HeadFootGroupFrameUnit.THeadFootGroupFrame.o(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData.__n839006b39bf0524375b7683b.__nb235c1e93c71e7796b98d39c, (n, o, p) => XmlTableOCXFrameUnit.TXmlTableOCXFrame.GetFrame(new XmlTableOCXFrameUnit.TXmlTableOCXFrame.TMetaClass(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeWpToolDataUnit.TTreeNodeWpToolData.__nc25c9811455bf24cc202d979.__nb235c1e93c71e7796b98d39c, (n, o, p) => WpToolOCXFrameUnit.TWpToolOCXFrame.GetFrame(new WpToolOCXFrameUnit.TWpToolOCXFrame.g(), n, o, p));
      TDgdFrameFactory.RegisterFrame(F, TreeNodeGroupDataUnit.TTreeNodeGroupData.__nf30477d009b19e97c6c4f47c.__nb235c1e93c71e7796b98d39c, (n, o, p) => GroupFrameUnit.TGroupFrame.GetFrame(new GroupFrameUnit.t(), n, o, p));
    }
  }
}
