// FileImportWizardFormUnit: the wizard's import manager and log form, which TFileImportWizardForm.cs uses without declaring.
namespace FileImportWizardFormUnit
{
  partial class TFileImportWizardForm
  {
    internal FileImportManagerUnit.TFileImportManager FFileImportManager;
    internal FileImportLogFormUnit.TFileImportLogForm FFileImportLogForm;
  }
}
