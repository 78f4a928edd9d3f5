// ValidateFilesFormUnit: the validation form's class reference and the fields ShowDlg fills, which TValidateFilesForm.cs uses without declaring.
namespace ValidateFilesFormUnit
{
  partial class TValidateFilesForm
  {
    public new class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaClass() { FInstanceTypeHandle = typeof(TValidateFilesForm).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
    internal FileImportManagerUnit.TFileImportManager FSender;
    internal FileImportManagerUnit.TValidateFileEvent FValidateFileEvent;
  }
}
