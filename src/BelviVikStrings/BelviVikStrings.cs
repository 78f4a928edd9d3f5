// BelviVikStrings: the wizard's name for the bureau's resource strings; each is NJServerConnectionStrings' string of that name.
namespace BelviVikStrings { internal sealed class __BelviVikStrings { } }
namespace BelviVikStrings.Units
{
  public static class BelviVikStrings
  {
    public const string DirectoryDoNotExistStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.DirectoryDoNotExistStr;
    public const string FailedFilesTitleStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.FailedFilesTitleStr;
    public const string FileImportApplicationNameDefaultStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.FileImportApplicationNameDefaultStr;
    public const string FileImportTitleStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.FileImportTitleStr;
    public const string SucceededFilesTitleStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.SucceededFilesTitleStr;
    public const string SucceededOlderFYFilesTitleStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.SucceededOlderFYFilesTitleStr;
    public const string TotalFilesTitleStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TotalFilesTitleStr;
    public const string TransferDataAuditInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataAuditInfoStr;
    public const string TransferDataBasicInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataBasicInfoStr;
    public const string TransferDataBusinessInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataBusinessInfoStr;
    public const string TransferDataContactInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataContactInfoStr;
    public const string TransferDataFiscalInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataFiscalInfoStr;
    public const string TransferDataGroupInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataGroupInfoStr;
    public const string TransferDataPersonInfoStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.TransferDataPersonInfoStr;
    public const string WizardAbortButtonStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.WizardAbortButtonStr;
    public const string WizardCloseButtonStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.WizardCloseButtonStr;
    public const string WizardReadingFilesStr = NJServerConnectionStrings.Units.NJServerConnectionStrings.WizardReadingFilesStr;
  }
}
