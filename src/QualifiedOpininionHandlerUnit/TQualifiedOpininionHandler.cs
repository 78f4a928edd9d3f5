// QualifiedOpininionHandlerUnit (001): ReadXML, which LaunchDialog calls once the external dialog (AvvikRB.exe, 002) has
// written its XML to the temp folder: a "data" root with mtxt1, mtxt2... and user-input, each holding its text in mtxtdata
// and its use flag ("true"/"false") in mtxtbool (002's SaveDataToAuditorsReport).
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;

namespace QualifiedOpininionHandlerUnit
{
  partial class TQualifiedOpininionHandler
  {
    /// <summary>Copies the blocks into the qualified-opininion models under BaseMd (m1-textblock, m1-use-block... and
    /// user-input); a block the file lacks keeps its value.</summary>
    internal void ReadXML(TMd BaseMd)
    {
      TMd Md = BaseMd.FindModel(cQualifiedOpininion, false);
      IXMLNodeList Blocks = XmlDoc.LoadXMLDocument(FindXMLFile()).GetDocumentElement().GetChildNodes();
      for (int I = 1; I <= NoTextBlocks; I++)
      {
        IXMLNode Node = Blocks.FindNode(cTagTxT + SysUtils.IntToStr(I));
        if (Node == null) continue;
        ((TBoolMd)Md.FindModel("m" + SysUtils.IntToStr(I) + c_UseBlock, false)).Value = BasicXmlUnit.TXml.GetTextElement(Node, cTagTxTBool) == cTrue;
        ((TStrMd)Md.FindModel("m" + SysUtils.IntToStr(I) + c_TextBlock, false)).Value = BasicXmlUnit.TXml.GetTextElement(Node, cTagTxTData);
      }
      IXMLNode Input = Blocks.FindNode(cUser_input_TextBlock);
      if (Input != null) ((TStrMd)Md.FindModel(cUser_input_TextBlock, false)).Value = BasicXmlUnit.TXml.GetTextElement(Input, cTagTxTData);
    }
  }
}
