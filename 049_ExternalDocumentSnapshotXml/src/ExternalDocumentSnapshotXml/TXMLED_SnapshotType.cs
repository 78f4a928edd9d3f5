using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentSnapshotXml
{
    public partial class TXMLED_SnapshotType : TXMLNode, IXMLED_SnapshotType, IXMLNode
    {
    }
}
