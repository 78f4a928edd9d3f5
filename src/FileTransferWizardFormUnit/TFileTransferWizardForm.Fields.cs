// FileTransferWizardFormUnit: the wizard's import manager, which TFileTransferWizardForm.cs uses without declaring.
namespace FileTransferWizardFormUnit
{
  partial class TFileTransferWizardForm { internal FileImportManagerUnit.TFileImportManager FFileImportManager; }
}
