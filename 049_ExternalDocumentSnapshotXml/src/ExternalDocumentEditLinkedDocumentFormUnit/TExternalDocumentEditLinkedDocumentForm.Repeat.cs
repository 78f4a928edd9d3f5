using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentEditLinkedDocumentFormUnit
{
    /// <summary>
    /// Form for editing a linked external document.
    /// </summary>
    public partial class TExternalDocumentEditLinkedDocumentForm : TForm
    {
    }
}
