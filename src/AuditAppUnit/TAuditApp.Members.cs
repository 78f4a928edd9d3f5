// AuditAppUnit (001): the members of TAuditApp that its methods use and no file of the first commit declares: the class's
// own fields, Init (the start that 073 calls), Private_NewAppDocument, FS_ValidateMetadata, InterfacesUsed,
// CApplicationEventsIdle, UserControlHandlerFactory, the instance check and the file-system start and end.
using Borland.Delphi;
using System;
using tiTigerConnectionUnit;
using DataModelTypes;
using CyveviaSystemTypes;
using StorageTypes;
using TigerConnectionUnit;
using CYVEVIAMessagesUnit;
using AccountsManagerUnit;
using Borland.Vcl;
using OptionsUnit;
using LogNetUnit;
using CyveviaSystemUtils;
using CYVEVIASettingsUnit;
using TaQueryManagerUnit;
using ScreenCursorStackUnit;
using tiTigerUtilsUnit;
using Borland.Vcl.Units;
using WordProcessorModelManagerUnit;
using DocumentGeneratorModelUnit;
using ExternalDocumentUnit;
using MvEndlessControlUnit;
using ColorStyleUnit;
using AuditBasicUnit;
using AuditStorageUnit;
using AuditStorageUnitList;
using WorkInProgressMessageFormUnit;

namespace AuditAppUnit
{
  public abstract partial class TAuditApp
  {
    // The class's own fields, as its methods use them.
    internal TAuditStorageUnitList FAuditStorageUnitList;
    internal TAuditStorageUnit FWriteAuditStorageUnit;
    internal TWriteStatus FWriteStatus;
    internal FileStorageOptionsComponentUnit.TFileStorageOptionsComponent FFileStorageOptionsComponent;
    internal CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent FStorageUnitManagerComponent;
    internal ReObserverUnit.TObserverHandler FObserverHandler;
    internal VersionUnit.TCyveviaAppVersion FVersion;
    internal AuditConversionUnit.TAuditConversion FCnv;
    internal CountryAppSpecificBaseUnit.TBaseCountryAppUtils FAppUtils;
    internal OpenDgdTemplatesUnit.TOpenDgdTemplates FOpenDgdTemplates;
    internal WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent FWpSettings;
    internal DocumentGeneratorModelManagerSettingsComponentUnit.TDocumentGeneratorModelManagerSettingsComponent FDgdSettings;
    internal SimpleCheckoutTypesUnit.TSimpleCheckoutManager FSimpleCheckoutManager;
    internal MailComponentUnit.TMailComponent FMailComponent;
    internal AuditPrint_FormToReport.IReports FReports;
    internal TCurrentClientIDS FCurrentClientIDS;
    internal AppConnectionManagerUnit.IAppConnectionServerConnector FAppConnectionServerConnector;
    internal CYVEVIANavigationUnit.TMEPNavigatorList FNavigatorList;
    internal CSharpApplicationEventsUnit.TCSharpApplicationEvents CApplicationEvents;
    internal object FApplicationEvents;
    internal TAppStatusSet FAppStatusSet;
    internal TMenuState FMenuState;
    internal Borland.Delphi.TDateTime FTimeLastAutoStore;
    internal TFileStream FLockFile, FNetWorkUniqFile;
    internal System.IntPtr FWkMutex;
    internal uint FInstanceMsgID, FLanguageID;
    internal string FCompileLang, FBureauSessionID, FNetWorkUniqFileName;
    internal bool FAutoSaveInProgress, FPassWordErrorChecked, FOpenCheckedOutFiles, FResetTiger, FPrinterOpionsInitialized,
      FOutOfProcServer, FIsSystemTemplateMode, FForceMergeSharedFile, FAdministrator, ACCMAN, ROWMAN;
    internal bool ReadingExclusiveStorage, JustAddedToBureau, NewFileFromBureau, SavedStateIsBureauFile;
    internal int NoOfAutoStorageAttempts;
    internal TCurrentClientIDS SavedStateCurrentClientIDS;
    internal string SavedStateTigerFilePath, SavedStateFileName, SavedStatePeriodId, SavedStateStageId;

    internal AuditStorageUnit.TAuditStorageUnit GetActiveStorageUnit() => FAuditStorageUnitList.Active;
    internal AuditStorageUnit.TAuditStorageUnit GetForceActiveStorageUnit() => FAuditStorageUnitList.ForceActive;
    internal bool GetShowStartPage() => Units.AuditAppUnit.NewMainForm != null && Units.AuditAppUnit.NewMainForm.ShowStartPage;
    internal void SetShowStartPage(bool Value)
    {
      if (Units.AuditAppUnit.NewMainForm != null)
        Units.AuditAppUnit.NewMainForm.ShowStartPage = Value;
    }

    /// <summary>Something is unsaved when any open storage unit has changed.</summary>
    internal bool GetAnythingChanged()
    {
      for (int i = 0; i < FAuditStorageUnitList.Count; i++)
        if (FAuditStorageUnitList[i].AnythingChanged)
          return true;
      return false;
    }

    internal void SetAnythingChanged(bool Value)
    {
      for (int i = 0; i < FAuditStorageUnitList.Count; i++)
        FAuditStorageUnitList[i].AnythingChanged = Value;
    }

    /// <summary>
    /// Starts a new audit file in the active storage unit: the open file is closed first (the
    /// user may cancel), then the template guide fills the new unit.
    /// </summary>
    internal bool Private_NewAppDocument(bool FromBureau)
    {
      bool Result = false;
      AppStatusSet = AppStatusSet | TAppStatusSet.asNewDocument;
      try
      {
        if (ActiveStorageUnit != null && !OkToDeleteAll())
          return false;
        if (ActiveStorageUnit != null)
          DeleteAll(false);
        TAuditStorageUnit AuditStorageUnit = ForceActiveStorageUnit;
        if (AuditStorageUnit.GetTreeModel(false) == null)
          AuditStorageUnit.InsertTreeModel();
        NewFileFromBureau = FromBureau;
        TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(AuditStorageUnit, false,
          TemplateGuideFormUnit.TCalledFromType.cftNew, "");
        if (NavigationViewInterface.TNavigationViewServices.NavigationView != null)
          NavigationViewInterface.TNavigationViewServices.NavigationView.SetDefaultPage();
        ShowStartPage = false;
        Result = true;
      }
      finally
      {
        AppStatusSet = AppStatusSet & ~TAppStatusSet.asNewDocument;
      }
      return Result;
    }

    /// <summary>Files written before 2015.1 get their password decoded again when read.</summary>
    internal void FS_ValidateMetadata(TStorageMetaData MetaData, bool Reading)
    {
      if (Reading && MetaData != null)
      {
        StorageInfo Frame = new StorageInfo { MetaData = MetaData };
        ConvertOldPassword(ref Frame);
      }
    }

    /// <summary>The audit documents' fields are read through the CA interface (the application's data providers, GetDataProvider),
    /// the one the report compiler takes.</summary>
    internal void InterfacesUsed(DocumentGeneratorModelUnit.TDocumentGeneratorModel aModel, ref JavaInterfaceTypesUnit.TInterfacesUsed aInterfacesUsed)
    {
      aInterfacesUsed |= JavaInterfaceTypesUnit.TInterfacesUsed.iuCA;
    }

    internal void CApplicationEventsIdle(object Sender, ref bool Done)
    {
      Appconnectionidle();
    }

    /// <summary>The concrete application gives each storage unit its user control handler.</summary>
    public virtual void UserControlHandlerFactory(TAuditStorageUnit StorageUnit)
    {
    }

    public virtual bool GetTemplateClearOptions(TAuditStorageUnit StorageUnit) => true;
    protected virtual bool CheckCompilationNeeded(WordProcessorModelUnit.TWordProcessorModel WordProcessorModel) => false;
    public virtual bool QualifiedOpininionDialog() => false;
    public virtual void EnqueueMessage(TErrMsgKind Kind, int ErrCode, string Msg) => TMEPMessages.ErrMsg(Kind, ErrCode, Msg, "", "");

    internal bool SelectClientAndPeriod(ref AuditAppStorageUnit.TAuditAppStorageUnit AppStorageUnit, TAuditStorageUnit AuditStorageUnit)
      => ShouldLoadClientInfo(this, ref AppStorageUnit, AuditStorageUnit);

    internal void DeleteExclusiveStorage(ref TAuditStorageUnit ExclusiveAuditStorageUnit, ref bool Result)
    {
      OperationResult Frame = new OperationResult { Result = Result };
      ReleaseExclusiveStorage(this, ref ExclusiveAuditStorageUnit, ref Frame);
      Result = Frame.Result;
    }

    /// <summary>
    /// True when this is the only running copy (the "WKAUDIT" mutex was ours) or the country
    /// does not check; otherwise the running copy is asked to come forward.
    /// </summary>
    public bool CheckPrevInstance(string ProgramId)
    {
      FInstanceMsgID = Windows.RegisterWindowMessage(ProgramId);
      if (FWkMutex != System.IntPtr.Zero || !FAppUtils.UseInstanceCheck())
        return true;
      Windows.PostMessage(new System.IntPtr(0xFFFF), FInstanceMsgID, System.IntPtr.Zero, System.IntPtr.Zero);
      return false;
    }

    /// <summary>
    /// The abstract application's start: user name and its network marker, session lock, settings
    /// components, the mail clients (registered for the program's life) and the user's mail settings,
    /// the bureau connection, the main form (the concrete application builds it and registers its commands),
    /// the link to the application connection server, backups of an interrupted session, and a file or bureau macro
    /// from the command line. False stops the program.
    /// </summary>
    public virtual bool Init()
    {
      AppStatusSet = AppStatusSet | TAppStatusSet.asAppUpStarting;
      try
      {
        ShortString Value = new ShortString(); Value.Data = new byte[256];
        // A user name given with /U= is forced: no network marker is looked for or made for it
        bool Forced = FindCommandLineParam(new ShortString { Data = StringToShortString("/U=") }, ref Value, true);
        if (Forced)
          UserName = ShortStringToString(Value.Data);
        FileNameOptions Names = new FileNameOptions { ForceUserName = Forced, FileNameHead = TMEPGlobal.GetInstance().ApplicationId };
        if (string.IsNullOrEmpty(UserName) && !AskUserName(this))
          return false;
        if (TMEPGlobal.GetInstance().CustomerInfo != null && TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive)
        {
          if (NetworkUserFileExists(this, ref Names, true))
            return false;
          if (!Forced)
            FNetWorkUniqFile = new TFileStream(FNetWorkUniqFileName, Classes.fmCreate);
        }
        CreateLockDirFileAndRemoveOldDirs();
        CheckAutoSoreFilesInOldPath(TFileUtils.GetTempPath());
        RegisterNeededClasses();
        FCurrentClientIDS = new TCurrentClientIDS();
        FNavigatorList = new CYVEVIANavigationUnit.TMEPNavigatorList();
        FOpenDgdTemplates = new OpenDgdTemplatesUnit.TOpenDgdTemplates();
        FWpSettings = new WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent(null);
        FWpSettings.OnSetAnythingChanged += OnSetAnythingChanged;
        FWpSettings.OnModelCreated += WpCreatedNotification;
        FWpSettings.OnModelDeleted += WpDeletedNotification;
        FWpSettings.OnCheckCompilationNeeded += CheckCompilationNeeded;
        FWpSettings.OnSetDoNotCompile += SetDoNotCompile;
        FWpSettings.OnGetDoNotCompile += GetDoNotCompile;
        FDgdSettings = new DocumentGeneratorModelManagerSettingsComponentUnit.TDocumentGeneratorModelManagerSettingsComponent(null);
        InitializeDgdSettingsComponent(FDgdSettings);
        FMailComponent = new MailComponentUnit.TMailComponent(null);
        MailManagerUnit.TMailManager.GetInstance().ReadSettings();
        TMvEndless.InitProc = MvEndlessInitProc;
        FSimpleCheckoutManager = new SimpleCheckoutTypesUnit.TSimpleCheckoutManager();
        ConnectTiger();
        Units.AuditAppUnit.NewMainForm = InitMainForm();
        Units.AuditAppUnit.NewMainForm.InitAnalytics();
        AppConnectionUnit.TAuditApplicationConnection.InitAppConnection(FAppConnectionServerConnector);
        TStringList AutoStoredFileList;
        if (OkToReadAutoStoreFiles(out AutoStoredFileList))
          try { ReadAutoStoreFiles(AutoStoredFileList); } finally { AutoStoredFileList.Free(); }
        else if (Borland.Delphi.Units.System.ParamCount() > 0 && SysUtils.FileExists(Borland.Delphi.Units.System.ParamStr(1)))
          ReadAll(Borland.Delphi.Units.System.ParamStr(1));
        else if (Borland.Delphi.Units.System.ParamCount() > 0)
        {
          TStringList CommandStrings = new TStringList();
          for (int i = 1; i <= Borland.Delphi.Units.System.ParamCount(); i++)
            CommandStrings.Add(Borland.Delphi.Units.System.ParamStr(i));
          ExecuteTigerMacro(CommandStrings);
        }
        if (ActiveStorageUnit == null)
          ShowStartPage = true;
        FTimeLastAutoStore = SysUtils.Now();
        return true;
      }
      finally
      {
        AppStatusSet = AppStatusSet & ~TAppStatusSet.asAppUpStarting;
      }
    }

    public virtual void Dispose()
    {
      DoneAppFileSystem();
      FAuditStorageUnitList.Free();
      if (FLockFile != null) FLockFile.Free();
      if (FWkMutex != System.IntPtr.Zero) Windows.CloseHandle(FWkMutex);
    }

  }
}
