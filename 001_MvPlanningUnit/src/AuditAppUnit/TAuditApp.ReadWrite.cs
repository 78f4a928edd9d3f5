/*
 * Opens, closes and saves audit files for the application object, and keeps FAuditStorageUnitList,
 * the active storage unit and the AppStatusSet flags consistent. ReadAll is the main path: it asks
 * OkToDeleteAll whether the current file may be dropped, tears everything down with DeleteAll, and
 * opens the new file into ForceActiveStorageUnit. It then syncs client data with ReTiger, rechecks
 * the recorded SIE file and sends an analytics event. OkToDeleteAll may itself call WriteAll to
 * save pending changes, and WriteAll hands the save to the storage unit while FWriteStatus and
 * FWriteAuditStorageUnit describe the save in progress. DeleteAll, ReadAll, ReadExclusiveStorage
 * and WriteAll log an END entry from a finally block, with status text that stays "Error" unless
 * the body reached its last step.
 */
namespace AuditAppUnit
{
    using AuditAppUnit.Units;
    using AuditBasicUnit;
    using AuditExceptionUnit;
    using BaseAppStorageUnit;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CompDataUnit;
    using DataModelTypes;
    using ErrorRegistrationUnit;
    using ErrorRegistrationUnit.Units;
    using ExternalDocumentUnit;
    using LogNetUnit;
    using CYVEVIAMessagesUnit;
    using CyveviaSystemTypes;
    using CyveviaSystemUtils;
    using Cyvevia.Security;
    using NavigationViewInterface;
    using ReCustomerinfoUnit;
    using SieImportUnit;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using tiTigerConnectionUnit;
    using TigerConnectionUnit;
    using ViewUtils;

    public abstract partial class TAuditApp : IMEPModelManagerInitializator, IDisposable
    {
        /// <summary>
        /// Decides whether the active file may be dropped, returning false to veto.
        /// Print-out-version customers and files the user has locked get true at once, with no save
        /// prompt and without closing views. Otherwise the external document manager may veto, open
        /// templates are closed, and unsaved changes lead to a prompt whose answer sets the result.
        /// </summary>
        public bool OkToDeleteAll()
        {
            Units.AuditAppUnit.NewMainForm.ProcessField();
            TLog.Msg(TLog.ev.bmb, "{774F7644-989E-4821-88B2-37209311DAC3}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            bool Result;
            // The type check guards the cast: a CustomerInfo of any other type, or null, falls
            // through to the next tests.
            if ((CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo is TReCustomerInfo) && ((TReCustomerInfo) CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo).PrintOutVersion)
            {
                Result = true;
            }
            else if ((this.ActiveStorageUnit != null) && this.ActiveStorageUnit.UserHasLockedFile)
            {
                Result = true;
            }
            else
            {
                Result = true;
                // The local shadows the property of the same name; with no active unit the method
                // skips straight to closing views and returns true.
                AuditStorageUnit.TAuditStorageUnit ActiveStorageUnit = this.ActiveStorageUnit;
                if (ActiveStorageUnit != null)
                {
                    TExternalDocumentManager ExternalDocumentManager = ActiveStorageUnit.ExternalDocumentManager;
                    // A veto from the external document manager returns false before any template
                    // or view is closed.
                    if (!ExternalDocumentManager.CanDeleteAll())
                    {
                        Result = false;
                        return (Result);
                    }
                    TLog.Msg(TLog.ev.bmb, "{8637DFA9-68D1-4514-8549-233C688B7D98}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll 1");
                    Units.AuditAppUnit.NewMainForm.ProcessField();
                    // Open templates are closed before AnythingChanged is read, so the prompt
                    // below runs with them already shut.
                    this.FOpenDgdTemplates.Close(true);
                    if (this.AnythingChanged)
                    {
                        TLog.Msg(TLog.ev.bmb, "{2DA73240-C36D-4AB1-A6D6-9133F9C9C5FD}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll 2");
                        // When a template file is active, the question is whether to save as a
                        // template, with Yes, No and Cancel buttons.
                        if (this.MenuState == TMenuState.msTemplateFileActive)
                        {
                            ushort DlgResult = AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Mallen för grundakt och årsakt är ej sparad.\rHar du endast gjort ändringar i åtgärdsbanken kan\rden sparas/vara sparad separat under menyn Mallar.\rHar du gjort ändringar även i grundakten och årsakten\rbör du spara som mall. Vill du spara som mall?", TMsgDlgType.mtConfirmation, new TMsgDlgBtn[] { TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo, TMsgDlgBtn.mbCancel }, 0);
                            TLog.Msg(TLog.ev.bmb, "{32001C8D-8F1B-402C-9388-31F22C0A4BD0}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll 3");
                            // Value 2 aborts with false; value 6 saves as a template through
                            // WriteAll(false, true, ...) and returns what that save returns; any
                            // other value leaves Result true, so the changes are dropped.
                            switch (DlgResult)
                            {
                                case 2:
                                    Result = false;
                                    return (Result);

                                case 6:
                                    Result = this.WriteAll(false, true, ActiveStorageUnit, true);
                                    break;
                            }
                        }
                        else
                        {
                            TLog.Msg(TLog.ev.bmb, "{5ADDCA9D-F141-4355-BAD9-19262D6DFDFF}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll 4");
                            // AM_CTRLL saves, as a client template when IsClientTemplate says so,
                            // and takes WriteAll's result; AskMsgNo discards the changes; Cancel
                            // vetoes. Any other answer keeps Result true.
                            switch (TMEPMessages.AskMsg(0x31a, "Filen är inte lagrad. Vill du spara?", TAskMsgBtn.AskMsgBtn_1))
                            {
                                case TAskMsgResult.AM_CTRLL:
                                    Result = this.WriteAll(true, this.IsClientTemplate(ActiveStorageUnit), ActiveStorageUnit, true);
                                    TLog.Msg(TLog.ev.bmb, "{43B078EC-6C6B-4ACE-986D-435E8EC1E48F}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll 5");
                                    break;

                                case TAskMsgResult.AskMsgNo:
                                    Result = true;
                                    break;

                                case TAskMsgResult.Cancel:
                                    Result = false;
                                    return (Result);
                            }
                        }
                    }
                }
                // Every path that did not return early reaches this line, including a save that
                // returned false, so views are closed whenever this branch finishes.
                ViewUtils.TViewUtils.CloseAllViews();
                TLog.Msg(TLog.ev.bmb, "{0E83C2A3-1A2E-4FDF-A559-CA8579D84AEC}", TLogLevel.llNormal, TLogType.ltInfo, "OkToDeleteAll end [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            }
            return (Result);
        }

        /// <summary>
        /// Removes every storage unit and resets the application fields, with asDeleteAll set in
        /// AppStatusSet while this runs. An exception propagates after both finally blocks run, and
        /// the END log then reports "Error" because s becomes "Ok" only after the inner block
        /// completes.
        /// </summary>
        public void DeleteAll(bool AShowStartPage)
        {
            TLog.Msg(TLog.ev.bmb, "{85984C5B-8A3E-4594-A9F1-0F79FBC07B84}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.DeleteAll [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            int i = 0;
            string s = "Error";
            try
            {
                this.AppStatusSet |= TAppStatusSet.asDeleteAll;
                try
                {
                    TViewUtils.CloseAllViews();
                    this.FOpenDgdTemplates.Close(true);
                    // Registered errors are cleared together with the views and templates, before
                    // any unit is removed.
                    TRegisterError.GetInstance().RemoveAllErrors();
                    // Runs backwards so each Delete(i) only shifts entries already handled; with 3
                    // units, indexes 2, 1 and 0 are removed in turn and no index goes out of
                    // range.
                    for (i = this.FAuditStorageUnitList.Count - 1; i >= 0; i--)
                    {
                        this.FAuditStorageUnitList.Delete(i);

                    }
                    this.InitAppFields();
                    // False leaves ShowStartPage as it was. ReadAll passes false because it is
                    // about to load a new file, and its error path passes true.
                    if (AShowStartPage)
                    {
                        this.ShowStartPage = true;
                    }
                }
                finally
                {
                    // Clears only the asDeleteAll bit, even on an exception, and keeps the others:
                    // an asLoadingStorageUnit bit set by a surrounding ReadAll stays set.
                    this.AppStatusSet = ((TAppStatusSet)((ushort)(this.AppStatusSet & ~TAppStatusSet.asDeleteAll)));
                }
                s = "Ok";
            }
            finally
            {
                TLog.Msg(TLog.ev.bmb, "{CA7A7324-0489-415C-A787-743DCEAA057E}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.DeleteAll END [" + s + "] [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            }
        }

        /// <summary>
        /// Removes the given unit from FAuditStorageUnitList by reference rather than by index.
        /// </summary>
        public void DeleteExclusiveStorage(AuditStorageUnit.TAuditStorageUnit AppStorageUnit)
        {
            this.FAuditStorageUnitList.Delete(AppStorageUnit);
        }

        /// <summary>
        /// Splits a full path into name and directory and reads it with no client id; for example,
        /// C:\Data\a.wka gives a.wka and C:\Data\, with the trailing delimiter kept.
        /// </summary>
        public AuditStorageUnit.TAuditStorageUnit ReadAll(string FileNamePath)
        {
            return this.ReadAll(SysUtils.ExtractFileName(FileNamePath), SysUtils.ExtractFilePath(FileNamePath), "");
        }

        /// <summary>
        /// Same split, but passes ClientId on, which later seeds client selection when ReTiger is
        /// running.
        /// </summary>
        public AuditStorageUnit.TAuditStorageUnit ReadAll(string FileNamePath, string ClientId)
        {
            return this.ReadAll(SysUtils.ExtractFileName(FileNamePath), SysUtils.ExtractFilePath(FileNamePath), ClientId);
        }

        /// <summary>
        /// Opens FileName in FilePath as the new active file and returns its storage unit. It
        /// returns null when the file is missing, the current file may not be dropped, or opening
        /// fails or throws. asLoadingStorageUnit is set in AppStatusSet while loading, and
        /// FPassWordErrorChecked is reset on entry and on exit.
        /// </summary>
        public AuditStorageUnit.TAuditStorageUnit ReadAll(string FileName, string FilePath, string ClientId)
        {
            AuditStorageUnit.TAuditStorageUnit Result = null;
            AuditStorageUnit.TAuditStorageUnit _AuditStorageUnit = null;
            string OrgFileName = null;
            // Carries the local file name and the client id through SelectClientAndPeriod.
            AuditAppStorageUnit.TAuditAppStorageUnit _AuditAppStorageUnit = new AuditAppStorageUnit.TAuditAppStorageUnit();
            _AuditAppStorageUnit.ClientId = ClientId;
            TLog.Msg(TLog.ev.bmb, "{529C7EF7-562A-44C7-AE6A-A74BDAAF59AC}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.ReadAll START [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            // Marks a temporary SIE file produced by ExtractSieFromClosingOfBooks, which the
            // finally block deletes.
            bool DeleteFile = false;
            string str = "Error";
            try
            {
                this.ReadingExclusiveStorage = false;
                Result = null;
                string CheckFileName = "";
                DeleteFile = false;
                this.FPassWordErrorChecked = false;
                // Only the first double quote is removed from each part: a name that starts with a
                // quote loses just that one character.
                if (SysUtils.AnsiPos("\"", FileName) > 0)
                {
                    System.Delete(ref FileName, SysUtils.AnsiPos("\"", FileName), 1);
                }
                if (SysUtils.AnsiPos("\"", FilePath) > 0)
                {
                    System.Delete(ref FilePath, SysUtils.AnsiPos("\"", FilePath), 1);
                }
                // A nonblank name that is not found under FilePath, with a delimiter added if
                // missing, only raises a warning; Result stays null and str stays "Error". A blank
                // name skips this check and goes on to Open.
                if ((System.CompareString(SysUtils.Trim(FileName), "") != 0) && !SysUtils.FileExists(SysUtils.IncludeTrailingPathDelimiter(FilePath) + FileName))
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.EK_WARNING, 0x26e8, SysUtils.Format("Revisionsfilen %0:S som du försöker öppna finns inte längre på denna plats.", new object[] { SysUtils.IncludeTrailingPathDelimiter(FilePath) + FileName }), "", "");
                }
                else
                {
                    this.AppStatusSet |= TAppStatusSet.asLoadingStorageUnit;
                    try
                    {
                        _AuditAppStorageUnit.LocalFileName = FileName;
                        string FileNamePath = null;
                        // An empty path falls back to RePaths.GetSavePath(true, false).
                        // FileNamePath is later joined to the name with no delimiter added, so it
                        // must already end with one, as ExtractFilePath output does.
                        if (System.CompareString(FilePath, "") == 0)
                        {
                            FileNamePath = RePaths.Units.RePaths.GetSavePath(true, false);
                        }
                        else
                        {
                            FileNamePath = FilePath;
                        }
                        // Loading goes ahead only if no file is active or OkToDeleteAll agrees; a
                        // veto returns null and leaves the current file open.
                        if ((this.ActiveStorageUnit == null) || this.OkToDeleteAll())
                        {
                            // DeleteAll(false) drops the old units without showing the start page,
                            // so none remain before ForceActiveStorageUnit is read.
                            if (this.ActiveStorageUnit != null)
                                this.DeleteAll(false);
                            _AuditStorageUnit = null;
                            try
                            {
                                try
                                {
                                    ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(TCursor.crHourGlass);
                                    string FileNAmePAth1 = FileNamePath + _AuditAppStorageUnit.LocalFileName;
                                    _AuditStorageUnit = this.ForceActiveStorageUnit;
                                    // Locking and the dialog options are set before Open so they
                                    // are in place when it runs; Open takes the path by ref.
                                    _AuditStorageUnit.StorageUnit.FileStorage.UseLockingFile = true;
                                    _AuditStorageUnit.StorageUnit.FileStorage.Options.DialogFileFilter = "Revisionsfiler (*.wka)|*.wka|Gamla revisionsfiler (*.rev)|*.rev|Säkerhetskopior av revisionsfiler (*.~wk; *.~re)|*.~wk;*.~re;~*.*|Alla filer (*.*)|*.*";
                                    _AuditStorageUnit.StorageUnit.FileStorage.Options.DefaultFileExtention = "*.wka";
                                    this.FPassWordErrorChecked = false;
                                    try
                                    {
                                        // When Open returns false, locking is turned off and the
                                        // unit is removed again. The start page is shown only if
                                        // no unit is left active, and null is returned while the
                                        // finally blocks pop the cursor and clear the loading
                                        // flag.
                                        if (!_AuditStorageUnit.StorageUnit.FileStorage.Open(ref FileNAmePAth1))
                                        {
                                            _AuditStorageUnit.StorageUnit.FileStorage.UseLockingFile = false;
                                            this.AuditStorageUnitList.Delete(_AuditStorageUnit);
                                            if (this.ActiveStorageUnit == null)
                                            {
                                                this.ShowStartPage = true;
                                            }
                                            return Result;
                                        }
                                        Result = _AuditStorageUnit;
                                    }
                                    catch (EStorageWrongPassword exception)
                                    {
                                        this.FPassWordErrorChecked = true;
                                        TMEPMessages.ErrMsg(TErrMsgKind.EK_ERROR, 0x2764, "Filen är skyddad med lösenord. Vänligen ange lösenord.", "", "");
                                        _AuditStorageUnit.StorageUnit.FileStorage.UseLockingFile = false;
                                        this.AuditStorageUnitList.Delete(_AuditStorageUnit);
                                        if (this.ActiveStorageUnit == null)
                                        {
                                            this.ShowStartPage = true;
                                        }
                                        return Result;
                                    }
                                    // Locked files still load with only a warning, and the client
                                    // sync below skips them.
                                    if (_AuditStorageUnit.UserHasLockedFile)
                                    {
                                        TMEPMessages.ErrMsg(TErrMsgKind.EK_WARNING, 0x202d, "Filen du öppnar nu är låst och kan inte längre redigeras.\r\nDu kan dock t ex:\r\n- skapa ett nytt räkenskapsår utifrån filen\r\n- exportera SIE-saldon\r\n- skriva ut, och skicka till PDF", "", "");
                                    }
                                    // With a bureau in use, a non-bureau file that carries a
                                    // nonblank PersonId triggers DisconnectBureauFile.
                                    if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && !_AuditStorageUnit.IsBureauFile && (System.CompareString(_AuditStorageUnit.ClientInfo.PersonId, "") != 0))
                                    {
                                        this.DisconnectBureauFile();
                                    }
                                    // With ReTiger's ServerState other than 0, an empty caller
                                    // client id defaults to the file's PersonId before
                                    // SelectClientAndPeriod runs.
                                    if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState != 0)
                                    {
                                        if (System.CompareString(_AuditAppStorageUnit.ClientId, "") == 0)
                                            _AuditAppStorageUnit.ClientId = _AuditStorageUnit.ClientInfo.PersonId;

                                        // SelectClientAndPeriod may replace _AuditAppStorageUnit
                                        // through ref. Only a true result on an unlocked file
                                        // copies the chosen client into the file and
                                        // CurrentClientIDS, then rereads data from ReTiger.
                                        // PersonId is assigned first, so Klient_Id takes the
                                        // chosen id.
                                        if (this.SelectClientAndPeriod(ref _AuditAppStorageUnit, _AuditStorageUnit) &&
                                            !_AuditStorageUnit.UserHasLockedFile)
                                        {
                                            _AuditStorageUnit.ClientInfo.PersonId = _AuditAppStorageUnit.ClientId;
                                            //Uppdatera Tigers av-namn med nuvarande klient.
                                            this.CurrentClientIDS.Klient_Id = _AuditStorageUnit.ClientInfo.PersonId;
                                            this.CurrentClientIDS.TgPeriod_id = _AuditStorageUnit.ClientInfo.PeriodId;
                                            // ServiceId is stored as text, so 12 becomes "12".
                                            this.CurrentClientIDS.TgService_id = SysUtils.IntToStr(_AuditStorageUnit.ClientInfo.ServiceId);
                                            _AuditStorageUnit.IsBureauOperationClosed = false;
                                            TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ReadDataFromTiger(_AuditStorageUnit, _AuditStorageUnit.ClientInfo, "");
                                        }
                                    }
                                    this.ValidateAccountRowManager(_AuditStorageUnit);
                                    // The SIE recheck runs only for files that are not shared.
                                    if (!_AuditStorageUnit.AccessManager.FileShared())
                                    {
                                        // CheckFileName keeps the recorded path for the log, the
                                        // prompt and the import, while OrgFileName may be replaced
                                        // below by an extracted file.
                                        OrgFileName = CompDataUnit.TCompData.GetFileImport_FileName(_AuditStorageUnit);
                                        string OrgFileCheckSum = CompDataUnit.TCompData.GetFileImport_CheckSum(_AuditStorageUnit);
                                        CheckFileName = OrgFileName;
                                        TLog.Msg(TLog.ev.bmb, "{651079E1-450A-40A7-BB80-938AFB1E7656}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.ReadAll Check SIE file .Orgfile [" + CheckFileName + "]");
                                        string FileDir;
                                        // ExtractFileDrive gives "D:" for D:\x.se, so
                                        // IsDiskReady('D') is consulted. A UNC share gives a
                                        // longer string and a relative path gives "", and both
                                        // skip the readiness test.
                                        if (System.CompareString(OrgFileName, "") != 0)
                                        {
                                            FileDir = SysUtils.ExtractFileDrive(OrgFileName);
                                        }
                                        else
                                        {
                                            FileDir = "";
                                        }
                                        if ((System.CompareString(OrgFileName, "") != 0) && ((FileDir.Length != 2) || TFileUtils.IsDiskReady(FileDir[0])))
                                        {
                                            if (SysUtils.FileExists(OrgFileName))
                                            {
                                                // The extension comparison ignores case, so .BKS
                                                // also matches.
                                                if (SysUtils.AnsiSameText(SysUtils.ExtractFileExt(OrgFileName), ".bks") || SysUtils.AnsiSameText(SysUtils.ExtractFileExt(OrgFileName), ".pbs"))
                                                {
                                                    // If extraction fails, the already opened unit is
                                                    // returned, skipping the flag resets, the start-page
                                                    // change and SetDefaultPage below. If it succeeds,
                                                    // the extracted file is marked for deletion.
                                                    if (!TSieFileReader.ExtractSieFromClosingOfBooks(ref OrgFileName))
                                                    {
                                                        return Result;
                                                    }
                                                    else
                                                    {
                                                        DeleteFile = true;
                                                        TLog.Msg(TLog.ev.bmb, "{3E9D4713-392C-4D4D-A468-14F51A8FB488}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.ReadAll Check SIE file - extracted 00A-file[" + OrgFileName + "]");
                                                    }
                                                }
                                                // An empty stored checksum skips the comparison.
                                                // Otherwise the Crc32 of the file actually read,
                                                // which is the extracted one for .bks and .pbs, is
                                                // compared as text, and a mismatch asks whether to
                                                // reimport. Only AM_CTRLL imports, from
                                                // CheckFileName.
                                                if ((System.CompareString(OrgFileCheckSum, "") != 0) && (System.CompareString(OrgFileCheckSum, Crc32.Crc(OrgFileName)) != 0))
                                                {
                                                    if (TMEPMessages.AskMsg(0x102, SysUtils.Format("Den senast inlästa SIE-filen (%0:S) är ändrad. Vill du läsa in den?", new object[] { CheckFileName }), TAskMsgBtn.AskMsgBtn_0) == TAskMsgResult.AM_CTRLL)
                                                    {
                                                        TSieFileReader.Import(Units.AuditAppUnit.AuditApp.ForceActiveStorageUnit, TSieImportType.sitDefault, CheckFileName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Cleared after any import, so the freshly opened file counts
                                    // as unchanged.
                                    _AuditStorageUnit.AnythingChanged = false;
                                    _AuditStorageUnit.UpdatedTreeStatusNeeded = true;
                                    this.ShowStartPage = false;
                                    TNavigationViewServices.NavigationView.SetDefaultPage();
                                }
                                finally
                                {
                                    // The extracted file is deleted here whether loading finished,
                                    // returned early or threw, and the cursor is popped on every
                                    // path.
                                    if (DeleteFile)
                                    {
                                        SysUtils.DeleteFile(OrgFileName);
                                    }
                                    ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
                                }
                                TLog.Msg(TLog.ev.bmb, "{512EB708-3A5F-45FC-9176-605C5FFCA5E7}", TLogLevel.llNormal, TLogType.ltInfo, "ReadAll 1");
                            }
                            catch (Exception E)
                            {
                                _AuditStorageUnit.StorageUnit.FileStorage.UseLockingFile = false;
                                TLog.Msg(TLog.ev.bmb, "{459B66E2-EEC4-4BCD-B196-4FA153B2D2B2}", TLogLevel.llNormal, TLogType.ltInfo, "ReadAll Exception [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "] " + SysUtils.Format("Fel vid läsning av revisionsfil\r\nFelmeddelande: \"%0:s\"", new object[] { E.Message }));
                                TMEPMessages.ErrMsg(TErrMsgKind.EK_ERROR, 0x5ab, SysUtils.Format("Fel vid läsning av revisionsfil\r\nFelmeddelande: \"%0:s\"", new object[] { E.Message }), "", "");
                                this.DeleteAll(true);         // Give up on opening this file, no more chances.
                                Result = null;
                            }
                        }
                        // With a file active, one OpenDocument event is sent: the account manager
                        // description, or "UndefinedRowmanager" when it is blank, tagged
                        // "Started_from_Bureau" only for bureau files.
                        if (this.ActiveStorageUnit != null)
                        {
                            string _Str = this.ActiveStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription);
                            if ((_AuditStorageUnit != null) && _AuditStorageUnit.IsBureauFile)
                            {
                                if (System.CompareString(_Str, "") != 0)
                                    Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("OpenDocument", _Str, "Started_from_Bureau", "");
                                else
                                    Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("OpenDocument", "UndefinedRowmanager", "Started_from_Bureau", "");
                            }
                            else if (System.CompareString(_Str, "") != 0)
                                Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("OpenDocument", _Str, "", "");
                            else
                                Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("OpenDocument", "UndefinedRowmanager", "", "");
                        }
                    }
                    finally
                    {
                        // Runs on every exit, including early returns, so the loading bit never
                        // stays set; the other bits are kept.
                        this.AppStatusSet = ((TAppStatusSet)((ushort)(this.AppStatusSet & ~TAppStatusSet.asLoadingStorageUnit)));
                        this.FPassWordErrorChecked = false;
                    }
                    str = "Ok";
                }
            }
            finally
            {
                TLog.Msg(TLog.ev.bmb, "{FB7504A0-230D-4B2C-8B34-FAF22992F2F5}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.ReadAll END [" + str + "] [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            }
            return (Result);
        }

        /// <summary>
        /// Opens FileName into the unit returned by InsertAuditStorageUnit, with no OkToDeleteAll
        /// or DeleteAll beforehand, and reports the outcome through the return value and the out
        /// parameter.
        /// </summary>
        public bool ReadExclusiveStorage(string FileName, out AuditStorageUnit.TAuditStorageUnit ExclusiveAuditStorageUnit, bool SilentMode = false)
        {
            TLog.Msg(TLog.ev.bmb, "{C3AD6F7C-14A1-47ED-947D-A771BE3DD455}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.ReadExclusiveStorage START [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
            bool Result = true;
            string str = "Error";
            try
            {
                TLog.Msg(TLog.ev.bmb, "{E656F507-9A3E-47A5-AC92-D9140F2C6466}", TLogLevel.llNormal, TLogType.ltInfo, "ReadExclusiveStorage" + FileName);
                ExclusiveAuditStorageUnit = this.InsertAuditStorageUnit();
                try
                {
                    ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(TCursor.crHourGlass);
                    try
                    {
                        // Set only around Open and reset both in the catch and in the outer
                        // finally, so it is false after any exit.
                        this.ReadingExclusiveStorage = true;
                        // An Open failure is handled by the ref overload of
                        // DeleteExclusiveStorage, which receives Result by ref, so the return
                        // value is whatever it leaves there.
                        if (!ExclusiveAuditStorageUnit.StorageUnit.FileStorage.Open(ref FileName))
                        {
                            this.DeleteExclusiveStorage(ref ExclusiveAuditStorageUnit, ref Result);
                            TLog.Msg(TLog.ev.bmb, "{5AE2AB0F-F7BA-4D32-8883-894D9A5A24F8}", TLogLevel.llNormal, TLogType.ltInfo, "ReadExclusiveStorage 1");
                            {
                                return Result;
                            }
                        }
                    }
                    finally
                    {
                        ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
                    }
                    TLog.Msg(TLog.ev.bmb, "{DE154A71-F241-4D59-8BE5-BBBD46616E26}", TLogLevel.llNormal, TLogType.ltInfo, "ReadExclusiveStorage 2");
                }
                catch (Exception E)
                {
                    string tmpStr = "ReadExclusiveStorage Exception [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "] " + SysUtils.Format("Fel vid läsning av revisionsfil\r\nFelmeddelande: \"%0:s\"", new object[] { E.Message });
                    TLog.Msg(TLog.ev.bmb, "{40D8DEF9-5C2E-492C-9677-D9D8C7B28C00}", TLogLevel.llNormal, TLogType.ltInfo, tmpStr);
                    this.ReadingExclusiveStorage = false;
                    this.DeleteExclusiveStorage(ref ExclusiveAuditStorageUnit, ref Result);
                    if (SilentMode)
                        throw;
                    TMEPMessages.ErrMsg(TErrMsgKind.EK_ERROR, 0x5ab, SysUtils.Format("Fel vid läsning av revisionsfil\r\nFelmeddelande: \"%0:s\"", new object[] { E.Message }), "", "");
                }
                str = "Ok";
            }
            finally
            {
                TLog.Msg(TLog.ev.bmb, "{68C2837B-AA03-4356-AB30-04AEBAAD4B50}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.ReadExclusiveStorage END [" + str + "] [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.ActiveStorageUnit) + "]");
                this.ReadingExclusiveStorage = false;
            }
            return (Result);
        }

        /// <summary>
        /// Saves AppStorageUnit, which must be null or a TAuditStorageUnit, since the cast throws
        /// for any other type. Null skips everything and returns false. Template selects
        /// wsTemplateREM over wsNormalWKA, and FWriteStatus and FWriteAuditStorageUnit describe the
        /// save in progress until the finally block resets them.
        /// </summary>
        public bool WriteAll(bool CtrlL, bool Template, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool AskKlient = true)
        {
            TLog.Msg(TLog.ev.bmb, "{31A002E7-46FD-4EDB-94F4-C39D472E3CF6}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.WriteAll START [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, AppStorageUnit) + "]");
            bool Result = false;
            string str = "Error";
            try
            {
                Units.AuditAppUnit.NewMainForm.ProcessField();
                this.FWriteAuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
                if (this.FWriteAuditStorageUnit != null)
                {
                    if (Template)
                    {
                        this.FWriteStatus = TWriteStatus.wsTemplateREM;
                    }
                    else
                    {
                        this.FWriteStatus = TWriteStatus.wsNormalWKA;
                    }
                    try
                    {
                        // True only for a template save that is not a client template while
                        // changes are unsaved. The user is asked whether to save the client
                        // template over the unsaved audit file, and AskMsgNo returns false.
                        if (Template && !((this.IsClientTemplate(this.FWriteAuditStorageUnit) || !this.AnythingChanged)))
                        {
                            if (TMEPMessages.AskMsg(0x8a4, "Revisionsfilen är inte sparad. Om du sparar klientmallen nu, kommer revisionsfilen inte att innehålla osparad data. Är du säker på att du vill fortsätta utan att spara revisionsfilen först?", TAskMsgBtn.AskMsgBtn_0) == TAskMsgResult.AskMsgNo)
                            {
                                return Result;
                            }
                        }
                        // Declining the template clear options returns false before anything is
                        // written.
                        if (Template && !this.GetTemplateClearOptions(this.FWriteAuditStorageUnit))
                        {
                            return Result;
                        }
                        TLog.Msg(TLog.ev.bmb, "{16D89CCC-E70D-4019-BF63-A16DB74991EA}", TLogLevel.llNormal, TLogType.ltInfo, "WriteAll 1 [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.FWriteAuditStorageUnit) + "]");
                        // CtrlL is passed negated: OkToDeleteAll's WriteAll(true, ...) reaches the
                        // storage unit as WriteAll(false, ...), and its WriteAll(false, true, ...)
                        // arrives as WriteAll(true, true, ...).
                        Result = this.FWriteAuditStorageUnit.WriteAll(!CtrlL, Template, AskKlient);
                        TLog.Msg(TLog.ev.bmb, "{3D8C8E95-F01F-486E-B102-B72BE54AB04B}", TLogLevel.llNormal, TLogType.ltInfo, "WriteAll 1 [OK] [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, this.FWriteAuditStorageUnit) + "]");
                    }
                    catch (Exception E)
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.EK_ERROR, 0x6e3, SysUtils.Format("%0:S", new object[] { E.Message }), "", "");
                    }
                    finally
                    {
                        // Reset on every exit, including the early returns above, so no stale
                        // write state outlives the call.
                        this.FWriteStatus = TWriteStatus.wsNone;
                        this.FWriteAuditStorageUnit = null;
                    }
                }

                str = "Ok";
            }
            finally
            {
                TLog.Msg(TLog.ev.bmb, "{0C5BB0E0-39C6-44E9-AB18-86B1EA65D324}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.WriteAll END [" + str + "] [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, AppStorageUnit) + "]");
            }
            return (Result);
        }
    }
}
