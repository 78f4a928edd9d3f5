using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentEditLinkedDocumentFormUnit
{
    /// <summary>
    /// Form for editing a linked external document.
    /// </summary>
    public class TExternalDocumentEditLinkedDocumentForm : TForm
    {
    }
}
