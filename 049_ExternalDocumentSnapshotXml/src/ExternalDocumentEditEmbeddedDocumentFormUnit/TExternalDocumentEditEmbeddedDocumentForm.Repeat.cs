using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentEditEmbeddedDocumentFormUnit
{
    /// <summary>
    /// Form for editing an embedded external document.
    /// </summary>
    public partial class TExternalDocumentEditEmbeddedDocumentForm : TForm
    {
    }
}
