// AuditWpTemplateArchiveUnit (001): SaveAs, the shell's (073) save of the editable templates into an archive file;
// the archive keeps the file's name (without extension) as its name and description.
namespace AuditWpTemplateArchiveUnit
{
  partial class TWpTemplateArchive
  {
    public void SaveAs(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager TemplateDgdManager, string FileName)
    {
      SaveFile(FileName, System.IO.Path.GetFileNameWithoutExtension(FileName), TemplateDgdManager);
    }
  }
}
