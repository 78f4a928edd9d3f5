// 015 MvConversionUnit (for 001): ConvertBetweenVersions, which 001's file conversion calls with the program's conversion
// list: its root holds one element per version step (attributes from-version and to-version, in ascending order) whose
// children are the commands ConvertElement applies. Written from the manager's own parts (TCnvVersion, FCnvList,
// GetVersionIndex, DoOnAdditionalConversion); the element layout follows ConvertTag's files.
using System.ComponentModel;
using Borland.Vcl;
using MvModelUnit;

namespace MvConversionUnit
{
  public partial class TConversionManager
  {
    /// <summary>Runs, from the first step that starts at or after FromVersion, every step that does not go past
    /// ToVersion, then the additional conversion. A missing file leaves the model unchanged.</summary>
    public void ConvertBetweenVersions(TModelManager Data, string FileName, string FromVersion, string ToVersion)
    {
      if (!Borland.Vcl.Units.SysUtils.FileExists(FileName)) return;
      IXMLDocument XmlDocument = new TXMLDocument(null);
      XmlDocument.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
      XmlDocument.LoadFromFile(FileName);
      FCnvList.Clear();
      for (IXMLNode Node = XmlDocument.GetDocumentElement().GetChildNodes().First(); Node != null; Node = Node.NextSibling())
        if (Node.GetNodeType() == TNodeType.ntElement)
          FCnvList.Add(new TCnvVersion(System.Convert.ToString(Node.GetAttribute("from-version")), System.Convert.ToString(Node.GetAttribute("to-version")), Node));
      int Index = GetVersionIndex(FromVersion);
      for (int I = Index < 0 ? FCnvList.Count : Index; I < FCnvList.Count && string.CompareOrdinal((FCnvList[I] as TCnvVersion).FToVersion, ToVersion) <= 0; I++)
        ConvertElement(Data, (FCnvList[I] as TCnvVersion).FNode);
      DoOnAdditionalConversion(Data, FromVersion, ToVersion);
    }
  }
}
