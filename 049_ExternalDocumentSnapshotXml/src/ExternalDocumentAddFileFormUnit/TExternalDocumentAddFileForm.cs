/*
 * Declares TExternalDocumentAddFileForm as a VCL form subclass with no members.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace ExternalDocumentAddFileFormUnit
{
    public class TExternalDocumentAddFileForm : TForm
    {
    }
}
