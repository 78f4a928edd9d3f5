// FileImportLogFormUnit: the log form's controls and its import manager, which TFileImportLogForm.cs reads without declaring.
namespace FileImportLogFormUnit
{
  partial class TFileImportLogForm
  {
    public Borland.Vcl.TRichEdit RichEdit;
    public Borland.Vcl.TSaveDialog SaveDialog;
    public Borland.Vcl.TCheckBox FilesImportedCheckBox, FilesNotImportedCheckBox, WordWrapCheckBox;
    internal FileImportManagerUnit.TFileImportManager FFileImportManager;
  }
}
