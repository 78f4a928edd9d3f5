/*
 * Autosaves every open storage unit at an interval, restoring a backup when a write fails, reopens
 * autostored files, and routes model-manager callbacks to the storage unit they belong to. Most
 * methods find that unit by id through FAuditStorageUnitList.Find, so the unit must already be in
 * the list when its managers call back. CheckTimeToAutoStore decides when AutoWrite runs.
 * OkToReadAutoStoreFiles yields a file list of the kind ReadAutoStoreFiles takes. ConnectTiger
 * chooses and records the server state, and SaveBureauFileState and RestoreBureauFileState keep a
 * snapshot of the active unit's client identity that is taken and then put back in that order.
 */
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
  public abstract partial class TAuditApp : IMEPModelManagerInitializator
  {
    /// <summary>
    /// Runs after a storage unit has been opened: it finishes FCnv, then switches on key-ratio
    /// calculation for the opened unit if that unit has a key-ratio manager.
    /// </summary>
    internal void FS_PostOpen(System.Object Sender, string FileName, TStorageMetaData MetaData)
    {
      TLog.Msg(TLog.ev.bmb, "{733EB2D1-048C-42FE-9876-62316990A5B5}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PostOpen START");
      TLog.Msg(TLog.ev.bmb, "{D4E331F0-AA54-4C9A-8A39-63140522CBB7}", TLogLevel.llState, TLogType.ltInfo, "FS_PostOpen start");
      this.FCnv.DoneCnv();
      KeyRatioModelManagerClassUnit.TKeyRatioModelManager tKeyRatioModelManager;
      // Sender is cast straight to the storage-unit type, and the Find result is used without a
      // check, so Sender's Id has to be in the list.
      AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit = this.FAuditStorageUnitList.Find(((PelviZo.TMEPStorageUnit)Sender).Id);
      tKeyRatioModelManager = tAuditStorageUnit.KeyRatioManager;
      if (tKeyRatioModelManager != null)
      {
        tKeyRatioModelManager.CalculateOn = true;
      }
      TLog.Msg(TLog.ev.bmb, "{EAFE6DF0-C0D0-4197-9C24-2209B3746B9F}", TLogLevel.llState, TLogType.ltInfo, "FS_PostOpen end");
      TLog.Msg(TLog.ev.bmb, "{74FE8FBE-ACD5-42E0-A06F-B0975B88D0F2}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PostOpen END");
    }

    /// <summary>
    /// The list creates and registers the new unit; it gets its user-control handler before it is
    /// returned, so callers always receive a unit with that handler set up.
    /// </summary>
    internal AuditStorageUnit.TAuditStorageUnit InsertAuditStorageUnit()
    {
      AuditStorageUnit.TAuditStorageUnit InsertAuditStorageUnitRet = default;
      TAuditStorageUnitList StorageUnitList = this.FAuditStorageUnitList;
      TAuditStorageUnit NewStorageUnit = StorageUnitList.InsertAuditStorage();
      this.UserControlHandlerFactory(NewStorageUnit);
      InsertAuditStorageUnitRet = NewStorageUnit;
      return InsertAuditStorageUnitRet;
    }

    /// <summary>
    /// Returns a new list, owned by the caller, of full paths for files matching the autostore
    /// mask; it is empty, never null, when nothing matches.
    /// </summary>
    internal TStringList GetFilesMatchingAutoStoreMask()
    {
      bool found = false;
      TStringList FilesMatchingFileMask = default;
      FilesMatchingFileMask = new TStringList();
      string Dir = default;          
      string FileMask = GetAutoStoreFilePathMask(false);
      // sr.Name holds only the file name, so the directory is taken from the mask and joined back
      // onto each match.
      Dir = SysUtils.ExtractFilePath(FileMask);
      TSearchRec sr = default;
      // An attribute mask of 0 limits the search to ordinary files; FindClose runs in the finally
      // block whether or not anything was found.
      found = SysUtils.FindFirst(FileMask, 0, ref sr) == 0;
      try
      {
        while ((found))
        {
          FilesMatchingFileMask.Add(SysUtils.IncludeTrailingPathDelimiter(Dir) + sr.Name);
          found = SysUtils.FindNext(ref sr) == 0;
        }
      }
      finally
      {
        SysUtils.FindClose(ref sr);
      }

      return FilesMatchingFileMask;
    }

    /// <summary>
    /// Returns true only when the build is not a printout version, at least one autostore file
    /// exists and the user answers Ok. On true the caller owns AutoStoredFileList; on false the
    /// files are deleted and the out value ends up null.
    /// </summary>
    internal bool OkToReadAutoStoreFiles(out TStringList AutoStoredFileList)
    {
      bool OkToReadAutoStoreFilesRet = default;
      AutoStoredFileList = null;

      //Om printout version: ingen fundersökning görs.
      OkToReadAutoStoreFilesRet = !((ReCustomerinfoUnit.TReCustomerInfo)(object)TMEPGlobal.GetInstance().CustomerInfo).PrintOutVersion;
      if ((OkToReadAutoStoreFilesRet))
      {
        AutoStoredFileList = GetFilesMatchingAutoStoreMask();
        if ((AutoStoredFileList.Count > 0))
        {
          // Any answer other than Ok counts as declining, so the files are deleted below.
          OkToReadAutoStoreFilesRet = TMEPMessages.AskMsg(189, "Säkerhetskopia funnen. Vill du läsa in den?", TAskMsgBtn.Ok__Cancel) == TAskMsgResult.Ok__;
        }
        else
        {
          OkToReadAutoStoreFilesRet = false;
        }
      }

      if (!(OkToReadAutoStoreFilesRet))
      {
        DeleteAutoStoreFiles(false);
        // FreeAndNil needs a ref object, so the list goes through a temporary and is copied back,
        // which leaves the out parameter null.
        object tmp = AutoStoredFileList;
        SysUtils.FreeAndNil(ref tmp);
        AutoStoredFileList = (TStringList)tmp;
      }

      return OkToReadAutoStoreFilesRet;
    }

    /// <summary>
    /// Called repeatedly; it autosaves only when no save is running, the interval in minutes is
    /// above zero, the main form exists, the interval has passed and something has changed.
    /// </summary>
    internal void CheckTimeToAutoStore()
    {
      bool AutoStore = default;
      string Scratch = default;          
      if (Units.AuditAppUnit.NewMainForm != null)
      {
        // Diagnostic flag string built from "t"/"f" letters; with a main form and autosave idle at
        // a 10-minute interval it logs "ttt".
        Scratch = BoolToStr(!this.FAutoSaveInProgress) + BoolToStr(OptionsUnit.TOptions.GetInstance().GetAutoStoreMin() != 0) + BoolToStr(Units.AuditAppUnit.NewMainForm != null);
      }
      else
      {
        Scratch = BoolToStr(!this.FAutoSaveInProgress) + BoolToStr(OptionsUnit.TOptions.GetInstance().GetAutoStoreMin() != 0);
      }

      LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{155763B7-FF2D-49B5-874E-031CAF9DF494}", TLogLevel.llState, TLogType.ltInfo, Scratch);
      if ((!this.FAutoSaveInProgress && OptionsUnit.TOptions.GetInstance().GetAutoStoreMin() > 0) 
        && (Units.AuditAppUnit.NewMainForm != null))
      {
        // MinutesBetween counts whole minutes, so with an interval of 10 a gap of 9 minutes 59
        // seconds gives 9 and waits, while 10 minutes 30 seconds gives 10 and stores.
        AutoStore = DateUtils.MinutesBetween(this.FTimeLastAutoStore, SysUtils.Now()) >= OptionsUnit.TOptions.GetInstance().GetAutoStoreMin();
        TLog.Msg(TLog.ev.bmb, "{FBF3B8C0-1D03-4462-A3CD-7067DA6BF959}", TLogLevel.llState, TLogType.ltInfo, BoolToStr(AutoStore) + BoolToStr(this.AnythingChanged));
        if (AutoStore && this.AnythingChanged)
        {
          // The flag keeps a nested call from starting a second save, and the finally clears it
          // even when the write throws.
          this.FAutoSaveInProgress = true;
          try
          {
            // The time is stamped before writing, so a failed or throwing save still waits a full
            // interval before the next try.
            this.FTimeLastAutoStore = SysUtils.Now();
            Units.AuditAppUnit.NewMainForm.ProcessField();
            this.AutoWrite();
          }
          finally
          {
            this.FAutoSaveInProgress = false;
          }
        }
      }
    }

    /// <summary>
    /// Writes every storage unit in list order under an hourglass cursor. Old autostore files are
    /// deleted first and existing ones are renamed into backups, so a unit whose write fails can be
    /// put back from its backup.
    /// </summary>
    internal void AutoWrite()
    {
      int Cnt = 0;

      LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{F9B622B3-8985-4607-94CB-29C43ABA0B9D}", TLogLevel.llNormal, TLogType.ltInfo, ">AutoWrite " + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, this.ActiveStorageUnit));
      TScreenCursorStack.PushScreenCursor(Controls.crHourGlass);
      try
      {
        // The counter belongs to the app and covers whole calls, not single units; success never
        // resets it.
        this.NoOfAutoStorageAttempts += 1;
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{8AF78F69-EAA5-4805-8469-9CC75DE9EC20}", TLogLevel.llNormal, TLogType.ltInfo, "AutoWrite " + SysUtils.IntToStr(this.FAuditStorageUnitList.Count));

        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{1D49DFC0-ABE6-4847-9839-FADFFBFC2EA1}", TLogLevel.llState, TLogType.ltInfo, SysUtils.DateToStr(SysUtils.Now()) + SysUtils.TimeToStr(SysUtils.Now()));

        //Delete old autostore files
        DeleteAutoStoreFiles(true);

        //Autostore backupfiles (already stored) must be renamed
        RenameAutoStoreFilesIntoBackupFiles();

        for (Cnt = 0; Cnt <= this.FAuditStorageUnitList.Count - 1; Cnt++)
        {
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{197C9E52-2068-4070-BE40-6772BCE17783}", TLogLevel.llNormal, TLogType.ltInfo, "AutoWrite " + SysUtils.IntToStr(Cnt));
          // FWriteStatus and FWriteAuditStorageUnit describe the unit being written only while its
          // own AutoWrite runs, and are cleared after each unit.
          this.FWriteStatus = AuditAppUnit.TWriteStatus.wsAutoStore;
          this.FWriteAuditStorageUnit = this.FAuditStorageUnitList[Cnt];
          LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A7D48302-388E-468A-BD2F-A4E567B9C70B}", TLogLevel.llNormal, TLogType.ltInfo, "AutoWrite file " + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, this.FWriteAuditStorageUnit));
          if (this.FAuditStorageUnitList[Cnt].AutoWrite())
          {
            //Ok
            this.FAuditStorageUnitList[Cnt].AutoWriteFailed = false;
          }
          else
          {
            //Not ok
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{43B88F2D-A7CB-494C-A31D-721A0EC7CD0C}", TLogLevel.llNormal, TLogType.ltError, "WRITE ERROR");
            // Puts the unit's backup back after its write failed.
            RestoreAutoStoreBackupFile(this.FWriteAuditStorageUnit);

            //Flag file as not storeable if a few attempts to store have been made
            if ((this.NoOfAutoStorageAttempts > 2))
            {
              this.FAuditStorageUnitList[Cnt].AutoWriteFailed = true;
              this.NoOfAutoStorageAttempts = 0;
            }
          }

          this.FWriteStatus = TWriteStatus.wsNone;
          this.FWriteAuditStorageUnit = null;
        }

        DeleteAutoStoreFiles(true);
        TLog.Msg(TLog.ev.bmb, "{ADEE0469-B209-4D26-92EA-E58AB32EE736}", TLogLevel.llNormal, TLogType.ltInfo, "AutoWrite ready");
      }
      finally
      {
        TScreenCursorStack.PopScreenCursor();
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{E9F2DBCB-2FD5-4AD5-A585-72FD3FF4E5D6}", TLogLevel.llNormal, TLogType.ltInfo, "AutoWrite> " + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, this.ActiveStorageUnit));
      }
    }

    /// <summary>
    /// Reads each listed file through ReadAll; a path that yields no unit is skipped. Each unit
    /// that is read is unlocked and loses its file name, so it no longer points at the autostore
    /// file it came from.
    /// </summary>
    internal void ReadAutoStoreFiles(TStringList AutoStoredFileList)
    {
      int Cnt = 0;
      AuditStorageUnit.TAuditStorageUnit tmp;
      for (Cnt = 0; Cnt <= AutoStoredFileList.Count - 1; Cnt++)
      {
        tmp = ReadAll(AutoStoredFileList[Cnt]);
        if (tmp != null)
        {
          tmp.UnlockFile();
          tmp.FileName = "";
        }
      }
    }

    /// <summary>
    /// The stored integer defaults to 0, so an unset value reads as true; SetAboutCheckBoxState
    /// writes 0 for true and 1 for false, and this method returns whatever was last set.
    /// </summary>
    internal bool GetAboutCheckBoxState()
    {
      return TMEPSettings.GetInstance().ReadInteger("SetGeneral", "CheckBox", 0, false) == 0;
    }

    internal void SetAboutCheckBoxState(bool aState)
    {
      // Besides the checkbox value, a version number and Conv = true are written to the same
      // section each time.
      TMEPSettings.GetInstance().WriteVersionNr("SetGeneral", false);
      TMEPSettings.GetInstance().WriteInteger("SetGeneral", "CheckBox", (!aState ? 1 : 0), false);
      TMEPSettings.GetInstance().WriteBool("SetGeneral", "Conv", true, false);
    }
    /// <summary>
    /// Finds the storage unit through the model's word-processor manager, then the matching
    /// document-generator model. It does nothing when the model, the generator manager or the
    /// matching generator model is missing.
    /// </summary>
    internal void SetDoNotCompile(WordProcessorModelUnit.TWordProcessorModel WordProcessorModel, bool aValue)
    {
      if (WordProcessorModel != null)
      {
        DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager tDocumentGeneratorModelManager;
        AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit = this.FAuditStorageUnitList.Find(((WordProcessorModelManagerUnit.TWordProcessorModelManager)WordProcessorModel.ModelManager).StorageUnit.Id);
        tDocumentGeneratorModelManager = tAuditStorageUnit.DgdModelManager;
        if (tDocumentGeneratorModelManager != null)
        {
          DocumentGeneratorModelUnit.TDocumentGeneratorModel tDocumentGeneratorModel = tDocumentGeneratorModelManager.FindModel(WordProcessorModel);
          if (tDocumentGeneratorModel != null)
          {
            tDocumentGeneratorModel.DoNotCompile = aValue;
          }
        }
      }
    }

    /// <summary>
    /// Mirrors SetDoNotCompile's lookup and returns false wherever that method would change
    /// nothing.
    /// </summary>
    internal bool GetDoNotCompile(WordProcessorModelUnit.TWordProcessorModel WordProcessorModel)
    {
      bool GetDoNotCompileRet = default;
      DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager tDocumentGeneratorModelManager;
      GetDoNotCompileRet = false;
      if (WordProcessorModel != null)
      {
        AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit = this.FAuditStorageUnitList.Find(((WordProcessorModelManagerUnit.TWordProcessorModelManager)WordProcessorModel.ModelManager).StorageUnit.Id);
        tDocumentGeneratorModelManager = tAuditStorageUnit.DgdModelManager;
        if (tDocumentGeneratorModelManager != null)
        {
          DocumentGeneratorModelUnit.TDocumentGeneratorModel tDocumentGeneratorModel = tDocumentGeneratorModelManager.FindModel(WordProcessorModel);
          if (tDocumentGeneratorModel != null)
            GetDoNotCompileRet = tDocumentGeneratorModel.DoNotCompile;
        }
      }

      return GetDoNotCompileRet;
    }

    internal bool HasTemplateDgdFile(DocumentGeneratorModelUnit.TDocumentGeneratorModel aModel)
    {
      return false;
    }

    /// <summary>
    /// Ignores the model and leaves DeleteDgdFile as the caller passed it.
    /// </summary>
    internal string GetTemplateDgdFile(DocumentGeneratorModelUnit.TDocumentGeneratorModel aModel, ref bool DeleteDgdFile)
    {
      return "";
    }

    /// <summary>
    /// The data provider always comes from the active storage unit, whatever aModel is; with no
    /// active unit the provider is left as given.
    /// </summary>
    internal void GetDataProvider(DocumentGeneratorModelUnit.TDocumentGeneratorModel aModel, DataProviderInterfaceUnit.IDataProvider DataProvider)
    {
      if ((ActiveStorageUnit != null))
      {
        ActiveStorageUnit.GetDataProvider(DataProvider);
      }
    }

    internal int OnGetDelfRootId(DocumentGeneratorModelUnit.TDocumentGeneratorModel aModel)
    {
      return -1;
    }

    /// <summary>
    /// Asks for NetworkEA when a bureau is used and the transfer wizard is not being started,
    /// otherwise for StandAlone, and shows a progress message only in the first case. The finally
    /// hides that message even if connecting throws.
    /// </summary>
    internal void ConnectTiger()
    {
      TServerState TmpState = default;
      if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && !TigerCommandLineParametersUnit.TTigerCommandLineParameters.GetInstance().StartTransferWizard)
        TWorkInProgressMessageForm.ShowMessage(WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.vq.cco, "Ansluter till Byrå...");

      try
      {
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && !TigerCommandLineParametersUnit.TTigerCommandLineParameters.GetInstance().StartTransferWizard)
          TmpState = TServerState.NetworkEA;
        else
          TmpState = TServerState.StandAlone;
        TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState = TmpState;
        // The setter may not keep the requested state. A result of Network is accepted when a
        // network state was requested. Any other mismatch leads to a reconnect prompt when a
        // bureau is used, a dialog when Network was requested, or otherwise an error message.
        if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState != TmpState)
          if (((TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState != TServerState.Network) || !(TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.IsNetworkServerState(TmpState))))
            if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
              tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AskTryConnectToBureau();
            else
              if (TmpState == TServerState.Network)
                TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState = TiConnectNetworkFailedFormUnit.TTiConnectNetworkFailedForm.ShowDialog(TiConnectNetworkFailedFormUnit.TTiConnectNetworkFailedForm.MetaClass.Instance);
              else
                TMEPMessages.ErrMsg(TErrMsgKind.ErrorMsg, 851, "Uppstart av kopplingen till Klient gick fel. Revisionsprogrammet har, för att kunna starta, plockat bort kopplingen till Klient. Kopplingen hittar du under Verktyg/Inställningar.", "", "");
        // The state that actually resulted is saved, not the one that was requested.
        tiTigerUtilsUnit.TTigerUtils.WriteServerState(TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState);
      }
      finally
      {
        TWorkInProgressMessageForm.HideMessage(WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.vq.cco);
      }
    }

    /// <summary>
    /// Observers are told only when the set really changes, so assigning the same value twice sends
    /// one notification.
    /// </summary>
    internal void SetAppStatusSet(TAppStatusSet Value)
    {
      if (this.FAppStatusSet != Value)
      {
        this.FAppStatusSet = Value;
        this.NotifyObservers(cNotificationMsg_AppStatusChanged, this);
      }
    }
    internal void OnSetAnythingChanged(WordProcessorModelUnit.TWordProcessorModel Model, bool Value)
    {
    }

    /// <summary>
    /// Works on the global AuditApp instance. The transfer flag is set through the property so
    /// observers hear of it, and the finally clears it even if the conversion or DeleteAll fails.
    /// </summary>
    internal void FileTransferWizard()
    {
      Units.AuditAppUnit.AuditApp.AppStatusSet = Units.AuditAppUnit.AuditApp.AppStatusSet | TAppStatusSet.asKlientFileTransfer;
      try
      {
        TigerConnectionUnit.TReTigerConnection.ConvertAuditToClient((object)TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger as TigerConnectionUnit.TReTigerConnection.gt, TransferToKlientDataModuleUnit.Units.TransferToKlientDataModuleUnit.TransferToKlientDataModule.StorageImportManager);
        Units.AuditAppUnit.AuditApp.DeleteAll(false);
      }
      finally
      {
        Units.AuditAppUnit.AuditApp.AppStatusSet = Units.AuditAppUnit.AuditApp.AppStatusSet & ~TAppStatusSet.asKlientFileTransfer;
      }
    }

    /// <summary>
    /// Rebuilds the item tree of the storage unit that owns the new model; a model whose unit is
    /// not in the list is ignored.
    /// </summary>
    internal void WpCreatedNotification(WordProcessorModelUnit.TWordProcessorModel aModel)
    {
      AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit;
      int Id = ((WordProcessorModelManagerUnit.TWordProcessorModelManager)aModel.ModelManager).StorageUnit.Id;
      tAuditStorageUnit = this.FAuditStorageUnitList.Find(Id);
      if (tAuditStorageUnit != null)
      {
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{5DD48693-07ED-4926-8A79-629383E799F4}", TLogLevel.llNormal, TLogType.ltInfo, "=> TAuditApp.WpCreatedNotification");
        tAuditStorageUnit.WpItemMdTreeBuilder.DataUpdated();
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{A5C4FA47-BB72-4100-843F-FF698D22DA73}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.WpCreatedNotification =>");
      }

    }

    /// <summary>
    /// Receives the storage-unit id directly and ignores Identifier; an unknown id does nothing.
    /// </summary>
    internal void WpDeletedNotification(int StorageUnitId, int Identifier)
    {
      AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit = this.FAuditStorageUnitList.Find(StorageUnitId);
      if (tAuditStorageUnit != null)
      {
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{65F95D19-AB7B-4A67-B6D8-604830DA46F4}", TLogLevel.llNormal, TLogType.ltInfo, "=> TAuditApp.WpDeletedNotification");
        tAuditStorageUnit.WpItemMdTreeBuilder.DataUpdated();
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{6F77314D-FB4F-4E5D-8415-02E52CB2FD8B}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.WpDeletedNotification =>");
      }

    }

    /// <summary>
    /// Same refresh as WpCreatedNotification, with the unit reached through the generator model's
    /// manager.
    /// </summary>
    internal void DgdCreatedNotification(DocumentGeneratorModelUnit.TDocumentGeneratorModel aModel)
    {
      AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit;
      int Id = ((DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)aModel.ModelManager).StorageUnit.Id;
      tAuditStorageUnit = this.FAuditStorageUnitList.Find(Id);
      if (tAuditStorageUnit != null)
      {
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{C57B573B-30A1-4A3F-BED8-04B8FF040082}", TLogLevel.llNormal, TLogType.ltInfo, "=> TAuditApp.DgdCreatedNotification");
        tAuditStorageUnit.WpItemMdTreeBuilder.DataUpdated();
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{292D7572-1864-4E56-9301-5CBDD3C8A6A9}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.DgdCreatedNotification =>");
      }
    }

    /// <summary>
    /// Same as WpDeletedNotification for generator models; Identifier is not used.
    /// </summary>
    internal void DgdDeletedNotification(int StorageUnitId, int Identifier)
    {
      AuditStorageUnit.TAuditStorageUnit tAuditStorageUnit = this.FAuditStorageUnitList.Find(StorageUnitId);
      if (tAuditStorageUnit != null)
      {
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{7B3D8A11-1C20-446D-9058-A79E23C0AB33}", TLogLevel.llNormal, TLogType.ltInfo, "=> TAuditApp.DgdDeletedNotification");
        tAuditStorageUnit.WpItemMdTreeBuilder.DataUpdated();
        LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{AA6781E7-1FDC-473E-BF28-6DDE4DAA7D59}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.DgdDeletedNotification =>");
      }
    }

    /// <summary>
    /// Snapshots the active unit's client ids, bureau flag, paths and period into fields so that
    /// RestoreBureauFileState can put them back; it needs an active storage unit.
    /// </summary>
    internal void SaveBureauFileState()
    {
      // A fresh ids object is created for each snapshot and is freed again by
      // RestoreBureauFileState.
      this.SavedStateCurrentClientIDS = new TigerConnectionUnit.TCurrentClientIDS();
      Units.AuditAppUnit.AuditApp.CurrentClientIDS.CopyIDS(ref this.SavedStateCurrentClientIDS);
      this.SavedStateIsBureauFile = Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile;
      this.SavedStateTigerFilePath = Units.AuditAppUnit.AuditApp.ActiveStorageUnit.TigerFilePath;
      this.SavedStateFileName = Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName;
      this.SavedStatePeriodId = Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.PeriodId;
    }

    internal void RestoreBureauFileState()
    {
      try
      {
        // The ids are pasted back first, because PersonId and PeriodId below are read from them.
        Units.AuditAppUnit.AuditApp.CurrentClientIDS.PasteToCurrentClientIDS(this.SavedStateCurrentClientIDS);
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile = this.SavedStateIsBureauFile;
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.TigerFilePath = this.SavedStateTigerFilePath;
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.PersonId = Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id;
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.PeriodId = Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPeriod_id;
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.ServiceId = -3;
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName = this.SavedStateFileName;
        // Runs after the assignment from TgPeriod_id, so the saved period is the one that stays.
        Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.PeriodId = this.SavedStatePeriodId;
      }
      finally
      {
        // The snapshot is always released and the strings cleared, so a second restore without a
        // new save has nothing to paste.
        if (this.SavedStateCurrentClientIDS != null)
        {
          object tmp = this.SavedStateCurrentClientIDS;
          SysUtils.FreeAndNil(ref tmp);
          this.SavedStateCurrentClientIDS = (TCurrentClientIDS)tmp;
        }

        // The bureau flag is refreshed from the unit instead of being reset, and SavedStateStageId
        // is cleared although SaveBureauFileState never sets it.
        this.SavedStateIsBureauFile = Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile;
        this.SavedStateTigerFilePath = "";
        this.SavedStateFileName = "";
        this.SavedStatePeriodId = "";
        this.SavedStateStageId = "";
      }
    }

    /// <summary>
    /// Single letters keep the autostore log strings short.
    /// </summary>
    internal string BoolToStr(bool B)
    {
      return StrUtils.IfThen(B, "t", "f");
    }

    /// <summary>
    /// Only a grid whose active-cell colour equals exactly 0xBFFFFF has its active cell and row
    /// recoloured from the style; any other value is left unchanged.
    /// </summary>
    internal void MvEndlessInitProc(TMvEndless Endless)
    {
      if (Endless != null)
      {
        if (((int)Endless.ColorActiveCell == 0xBFFFFF))
        {
          Endless.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.hg.bom);
          Endless.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
        }
      }
    }

    protected internal bool UserNameAllwaysActive()
    {
      return true;
    }

    /// <summary>
    /// Dispatches on the runtime type of Settings, and the first branch that matches wins. Each
    /// per-unit manager is handed to the storage unit found by its id, and Find's result is used
    /// unchecked. Word-processor and document-generator settings go to the shared settings objects
    /// instead. Unmatched types are ignored.
    /// </summary>
    protected internal void InitModelManager(System.Object Settings)
    {
      
      if (Settings is FinancialYearsManagerUnit.TFinancialYearsManager)
      {
        var settings = (FinancialYearsManagerUnit.TFinancialYearsManager)Settings;
        this.FAuditStorageUnitList.Find(settings.StorageUnit.Id).InitFinancialYearsManager(settings);
      }
      else if (Settings is AccountRowModelManagerUnit.TAccountRowModelManager)
      {
        var settings = (AccountRowModelManagerUnit.TAccountRowModelManager)Settings;
        this.FAuditStorageUnitList.Find(settings.StorageUnit.Id).InitAccountRowModelManager(settings);
      }
      else if (Settings is KeyRatioModelManagerClassUnit.TKeyRatioModelManager)
      {
        var settings = (KeyRatioModelManagerClassUnit.TKeyRatioModelManager)Settings;
        object mm;

        // The id comes through the interface here; if the manager does not support it, nothing is
        // initialised.
        if (SysUtils.Supports(settings, typeof(DataModelTypes.IMEPModelManager).TypeHandle, out mm))
        {
          var dd = (PelviZo.TMEPStorageUnit)((DataModelTypes.IMEPModelManager)mm).GetStorageUnit();
          this.FAuditStorageUnitList.Find(dd.Id).InitKeyRatioModelManager(settings);
        }
      }
      else if (Settings is AccountsManagerUnit.TAccountsManager)
      {
        var settings = (AccountsManagerUnit.TAccountsManager)Settings;
        // Unlike the Supports branches, this cast assumes the accounts manager implements the
        // interface.
        int id = ((PelviZo.TMEPStorageUnit)((IMEPModelManager)settings).GetStorageUnit()).Id;
        this.FAuditStorageUnitList.Find(id).InitAccountsManager(settings, false);
      }
      else if (Settings is PrivaRel.TAptaQueryManager)
      {
        var settings = (PrivaRel.TAptaQueryManager)Settings;
        this.FAuditStorageUnitList.Find(settings.StorageUnit.Id).InitAptaQueryManager(settings);
      }
      else if (Settings is TaQueryManagerUnit.TTaQueryManager)
      {
        var settings = (TaQueryManagerUnit.TTaQueryManager)Settings;
        this.FAuditStorageUnitList.Find(settings.StorageUnit.Id).InitTaQueryManager(settings);
      }
      else if (Settings is DGDStyleModelManagerUnit.TDGDStyleModelManager)
      {
        var settings = (DGDStyleModelManagerUnit.TDGDStyleModelManager)Settings;
        this.FAuditStorageUnitList.Find(settings.StorageUnit.Id).InitDGDStyleModelManager(settings);
      }
      else if (Settings is ExternalDocumentUnit.TExternalDocumentManager)
      {
        var settings = (ExternalDocumentUnit.TExternalDocumentManager)Settings;
        object mm;

        if (SysUtils.Supports(settings, typeof(DataModelTypes.IMEPModelManager).TypeHandle, out mm))
        {
          var dd = (PelviZo.TMEPStorageUnit)((DataModelTypes.IMEPModelManager)mm).GetStorageUnit();
          this.FAuditStorageUnitList.Find(dd.Id).InitExternalDocumentManager(settings);
        }
      }
      else if (Settings is WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings)
        this.FWpSettings.UpdateSettings(Settings as WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings);
      else if (Settings is DocumentGeneratorModelManagerSettingsUnit.TDocumentGeneratorModelManagerSettings)
        this.FDgdSettings.UpdateSettings(Settings as DocumentGeneratorModelManagerSettingsUnit.TDocumentGeneratorModelManagerSettings);
    }

    /// <summary>
    /// The explicit interface member only forwards to the class method, so both entry points behave
    /// the same.
    /// </summary>
    void IMEPModelManagerInitializator.InitModelManager(Object Settings)
    {
      this.InitModelManager(Settings);
    }
  }
}
