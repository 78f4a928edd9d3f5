using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentSnapshotXml
{
    public partial class TXMLItemType : TXMLNode, IXMLItemType, IXMLNode
    {
    }
}
