// FileImportManagerUnit: the import manager's fields, its event types and its class reference, which the first
// commit's TFileImportManager.cs reads and writes without declaring (types as its properties and callers give them).
using Borland.Delphi;
using Borland.Vcl;
using FileImportTypesUnit;
using TiAdministratorInfoListUnit;
using tiCustomClientUnit;
using TiCompanyRoleUnit;

namespace FileImportManagerUnit
{
  public delegate void TOpenWizardEvent(TFileImportManager Sender);
  public delegate void TAfterFileListCreateEvent(TFileImportManager Sender);
  public delegate void TBeforePageChangeEvent(TFileImportManager Sender, int PageFrom, int PageTo, ref bool Cancel);
  public delegate void TBeforeTransferEvent(TFileImportManager Sender, ref bool Cancel);
  public delegate TFileImportStatus TValidateFileEvent(TFileImportManager Sender, string FileName, TImportFileInfoItem Item);
  public delegate void TReadFileEvent(TFileImportManager Sender, string FileName, TImportFileInfoItem Item, ref bool ExitLoop, ref TFileImportStatus Result, out string PersonId, out string Ssn, out string Name, out TPersonType PersonType);
  public delegate void TGetClientDataEvent(TFileImportManager Sender, TtiCustomClient Client, TImportFileInfoItem Item, ref bool ExitLoop, ref TFileImportStatus Result);
  public delegate bool TGetFiscalYearToCreateEvent(TFileImportManager Sender, string FileName, TImportFileInfoItem Item, out string PeriodId);
  public delegate bool TGetRoleEvent(TFileImportManager Sender, TImportFileInfoItem Item, out string PersonId, out string Ssn, out string Name, out TPersonType PersonType, out bool Valid);
  public delegate void TGetRoleDataEvent(TFileImportManager Sender, TImportFileInfoItem Item, TTiCompanyRole CompanyRole, TtiCustomClient RolePerson);
  public delegate bool TGetServiceStageEvent(TFileImportManager Sender, TImportFileInfoItem Item, string ClientGuid, ref string DocFileName, out string PeriodId, out int ServiceId, out int StageId, out int NewStageId, out string AreaAdminId, out string ClientAdminId, out string UserAdminId);
  public delegate bool TGetOlderFiscalYearFile(TFileImportManager Sender, TImportFileInfoItem Item, ref string FileName, out string ClientGuid, out int ServiceId, out int StageId, out string UserAdminId);
  public delegate void TWizardCallbackEvent(TFileImportManager Sender, ref bool Quit, int Value, string InitTitle = "");

  partial class TFileImportManager
  {
    public class MetaTFileImportManager : __na21253d601aa31a4612b438b { public MetaTFileImportManager() { FInstanceTypeHandle = typeof(TFileImportManager).TypeHandle; } public static readonly MetaTFileImportManager Instance = new MetaTFileImportManager(); }
    internal TTiAdministratorInfo FClientAdministrator, FAreaAdministrator, FOperationAdministrator;
    internal string FExcludeFileMask, FIncludeFileMask, FUserId, FPath, FErrorFilePath, FRealErrorFilePath, FApplicationName;
    internal TStringList FFileList;
    internal TObjectList FFileInfoList;
    internal int FFileCount, FFileCountImportedOk, FFileCountImportedOlderFYOk, FFileCountNotImported, FFiscalYearLimit;
    internal TWizardAttributeSet FDataBasic, FDataContact, FDataFiscal, FDataBusiness, FDataPerson, FDataAuditSpecific, FDataGroupSpecific,
      FIncludeSubFolders, FUseFiscalYearLimit, FExcludeExistingClients, FRuleAlwaysOverwrite, FRuleAddClientIfNaturalPersonExist,
      FFixedClientAdministrator, FFixedAreaAdministrator, FFixedOperationAdministrator;
    internal TFolderOption FFolderOption;
    internal bool FFolderOptionVisible, FRuleForceNaturalPersonIfClientExists, FHandleRoles;
    internal TWizardPagesSet FPages;
    internal TImportDestination FImportDestination;
    internal TDateTime FStartTime, FEndTime;
    internal bool Disposed_;
    internal TOpenWizardEvent FOnOpenWizard;
    internal TAfterFileListCreateEvent FOnAfterFileListCreate;
    internal TBeforePageChangeEvent FOnBeforePageChange;
    internal TBeforeTransferEvent FOnBeforeTransfer;
    internal TValidateFileEvent FOnValidateFile;
    internal TNotifyEvent FOnAfterValidateFiles;
    internal TReadFileEvent FOnReadFile;
    internal TGetClientDataEvent FOnGetClientData;
    internal TGetRoleEvent FOnGetRole;
    internal TGetRoleDataEvent FOnGetRoleData;
    internal TGetFiscalYearToCreateEvent FOnGetFiscalYearToCreate;
    internal TGetServiceStageEvent FOnGetServiceStage;
    internal TGetOlderFiscalYearFile FOnGetOlderFiscalYearFile;
  }
}
