using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentSnapshotXml
{
    public partial class TXMLChildlistType : TXMLNodeCollection, IXMLChildlistType, IXMLNode, IXMLNodeCollection
    {
    }
}
