using Borland.Vcl;
using ExternalDocumentInterfaceUnit;
using Borland.Delphi;

namespace WordHandlerUnit
{
    public partial class TWordHandler : TDataModule, ISpecialExtensionHandler
    {
    }
}
