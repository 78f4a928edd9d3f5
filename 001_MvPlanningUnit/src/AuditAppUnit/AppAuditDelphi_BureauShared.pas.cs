/*
 * Handles the storage layer's read, save and path callbacks for audit files, tying each storage
 * unit to its audit record and to the bureau (Tiger) connection. On read, metadata flags such as
 * bureau membership, client ids, the user lock and checkout state are copied onto the matching
 * TAuditStorageUnit. A checked-out file is then either opened for viewing after a yes/no question
 * or refused by exception, and the converter is initialised with the file version. On save,
 * FS_InitFileName picks the target name and folder and may register the file with a bureau client
 * or detach it, and FS_InitMetaData writes the same flags back from FWriteAuditStorageUnit.
 * JustAddedToBureau and the SavedState fields carry state between FS_InitFileName,
 * FS_UseExtPathCompose and FS_PostPath.
 */
using System;
using System.Windows.Forms;
using VersionUnit;
using LogNetUnit;
using StorageTypes;
using DataModelTypes;
using PelviZo;
using AuditStorageUnit;
using AuditExceptionUnit;
using AuditBasicUnit;
using CompDataUnit;
using TigerConnectionUnit;
using CYVEVIAMessagesUnit;

namespace AuditAppUnit
{
    public abstract partial class TAuditApp : IMEPModelManagerInitializator, System.IDisposable
    {
        /// <summary>
        /// Runs before a file's content is read: finds the audit record for the storage unit in
        /// aInfo by Id and fills it from the file's metadata. Nothing is changed when aReadManager
        /// or aInfo is null, aInfo is not a TMEPStorageUnit, there is no metadata, or no record has
        /// that Id.
        /// </summary>
        internal void FS_PreRead(IReadManager aReadManager, System.Object aInfo)
        {
            // Stays at its default unless metadata is found, in which case it is parsed from the
            // FileVersion entry and handed to the converter.
            TBuildVersion FileVersion = new TBuildVersion();
            TLog.Msg(TLog.ev.bmb, "{70F480C0-C67F-406A-851C-33C357943018}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PreRead START");

            TStorageMetaData rMD;
            TAuditStorageUnit l;

            if ((aReadManager != null) && (aInfo != null) && (aInfo is TMEPStorageUnit))
            {
                rMD = aReadManager.GetMetaData();
                l = this.FAuditStorageUnitList.Find(((TMEPStorageUnit)(aInfo)).Id);
                if ((rMD != null) && (l != null))
                {
                    // Only the exact string "1" marks a bureau file; "0", an empty value or any
                    // other text leaves IsBureauFile false.
                    l.IsBureauFile = System.String.Compare(rMD["Bureau"], "1") == 0;
                    // Client ids are copied only for bureau files that carry a non-empty person
                    // id; otherwise ClientInfo keeps what it held. A service id that is not an
                    // integer makes StrToInt raise, and the exception leaves this method.
                    if (l.IsBureauFile && (System.String.Compare(rMD["buPersonid"], "") != 0))
                    {
                        l.ClientInfo.PersonId = rMD["buPersonid"];
                        l.ClientInfo.PeriodId = rMD["buPeriodid"];
                        l.ClientInfo.ServiceId = Borland.Vcl.Units.SysUtils.StrToInt(rMD["buServiceid"]);
                    }
                    // The lock date is cleared when the file is not locked, so a date from an
                    // earlier read of the same record is not kept.
                    l.UserHasLockedFile = System.String.Compare(rMD["FISLocked"], "1") == 0;
                    if (l.UserHasLockedFile)
                        l.UserHasLockedFileDate = rMD["FISLockedDate"];
                    else
                        l.UserHasLockedFileDate = "";
                    FileVersion.ParseVersion(rMD["FileVersion"]);

                    // Two independent checkout markers are tested in turn, SCO_CHECKEDOUT equal to
                    // LOCKED and then CheckedOut equal to True; the second test still runs after
                    // the user accepted the first.
                    if (System.String.Compare(rMD["SCO_CHECKEDOUT"], "LOCKED") == 0)
                    {
                        // With FOpenCheckedOutFiles off the file is refused outright; with it on,
                        // the user is asked (message 10657) whether to open it for viewing without
                        // saving.
                        if (this.FOpenCheckedOutFiles && (l != null))
                        {
                            string s = "Filen är utcheckad av " + rMD["SCO_CHECKEDOUT_NAME"] + ", " + rMD["SCO_CHECKEDOUT_TIME"] + ". " + "\r\nDu kan öppna filen och titta i den men inte spara den. Vill du öppna den ändå?";
                            {
                                // Answering no throws EStorageSimpleCheckedOut with the holder's
                                // name and time, so InitCnv is never reached.
                                if (TMEPMessages.AskMsg(10657, s, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
                                {
                                    l.CheckedOut = true;
                                }
                                else
                                    throw new EStorageSimpleCheckedOut("Utcheckad av: " + rMD["SCO_CHECKEDOUT_NAME"] + ", " + rMD["SCO_CHECKEDOUT_TIME"]);
                            }
                        }
                        else
                            throw new EStorageSimpleCheckedOut("Utcheckad av: " + rMD["SCO_CHECKEDOUT_NAME"] + ", " + rMD["SCO_CHECKEDOUT_TIME"]);
                    }

                    // Unlike the branch above, refusal is skipped while ReTiger.IsImporting is
                    // true, and the file then opens without CheckedOut being set.
                    if (System.String.Compare(rMD["CheckedOut"], "True") == 0)
                    {

                        if (this.FOpenCheckedOutFiles && (l != null))
                        {
                            string s = "Filen är utcheckad av " + rMD["Handläggare"] + ", " + rMD["CheckedOutTime"] + ". " + "\r\nDu kan öppna filen och titta i den men inte spara den. Vill du öppna den ändå?";
                            {
                                if (TMEPMessages.AskMsg(10657, s, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes)
                                {
                                    l.CheckedOut = true;
                                }
                                else if (!TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.IsImporting)
                                    throw new EStorageCheckedOut("Utcheckad av: " + rMD["Handläggare"] + ", " + rMD["CheckedOutTime"]);
                            }
                        }
                        else if (!TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.IsImporting)
                            throw new EStorageCheckedOut("Utcheckad av: " + rMD["Handläggare"] + ", " + rMD["CheckedOutTime"]);
                    }

                    // Reached only when metadata and record were both found and no checkout
                    // exception was thrown.
                    this.FCnv.InitCnv(FileVersion, l);
                }
            }
            // Only a normal exit writes this END entry; a thrown checkout exception skips it.
            TLog.Msg(TLog.ev.bmb, "{6A2AD428-E854-494B-BE69-B91BD7F626E5}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PreRead END");
        }

        /// <summary>
        /// Logs the start and end of post-read handling around a lookup of the audit record by the
        /// unit's Id.
        /// </summary>
        internal void FS_PostRead(IReadManager aReadManager, System.Object aInfo, bool ReadingOk)
        {
            TLog.Msg(TLog.ev.bmb, "{D60FFC30-AE3D-4CED-9A9D-87EC2BABCFE6}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PostRead START");

            TAuditStorageUnit l;

            if ((aInfo != null) && (aInfo is TMEPStorageUnit))
            {
                l = this.FAuditStorageUnitList.Find(((TMEPStorageUnit)(aInfo)).Id);
            }

            TLog.Msg(TLog.ev.bmb, "{8122F4E4-DDF3-404C-9C01-EFA25B24A7D0}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PostRead END");
        }

        /// <summary>
        /// Returns true only when the bureau is connected and the active storage unit is a bureau
        /// file. In that case the bureau's save dialog chooses folder and name, ResultOk reports
        /// whether the user confirmed, and FileName is rebuilt from the chosen parts.
        /// </summary>
        internal bool FS_UseExtPathCompose(System.Object Sender, ref System.String FileName, ref bool ResultOk)
        {
            bool Result = false;

            TLog.Msg(TLog.ev.bmb, "{38D5CE37-91C1-45D8-9527-56452E255A7B}", TLogLevel.llState, TLogType.ltInfo, "start");

            // ResultOk starts false, so any path that skips the dialog reports no confirmed name.
            ResultOk = false;
            Result = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() && AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile;

            string NewPath;
            // Example: C:\Data\Kund.wka splits into path C:\Data\ and name Kund.wka, which the
            // dialog may change before they are joined again.
            string NameWithoutPath = Borland.Vcl.Units.SysUtils.ExtractFileName(FileName);
            NewPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName);

            if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() && AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile)
            {
                ResultOk = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.OpenSaveFileDialog(ref NewPath, ref NameWithoutPath);
                if (ResultOk)
                    FileName = NewPath + NameWithoutPath;
                else if (this.JustAddedToBureau)
                    DisconnectBureauFile();
            }
            else
                TLog.Msg(TLog.ev.bmb, "{7DF3B534-FAF0-4765-B4B4-D5126C8D87C4}", TLogLevel.llState, TLogType.ltInfo, "end " + BoolToStr(ResultOk) + " " + FileName);
            // The return value depends only on connection and file state, not on whether the user
            // confirmed the dialog.
            return Result;
        }

        /// <summary>
        /// Adjusts state once the storage path is settled and always returns true. On a save with a
        /// stored bureau state, that state is restored and FileName reset; otherwise, with the
        /// bureau in use, stored client ids are freed and the saved fields emptied.
        /// </summary>
        internal bool FS_PostPath(System.Object Sender, ref System.String FileName, bool Reading)
        {
            TLog.Msg(TLog.ev.bmb, "{3A48ABC7-397D-44D7-B7D8-AB5E02E01812}", TLogLevel.llState, TLogType.ltInfo, "start");
            bool result = true;

            // On a save, a lock flag whose date is still empty is dropped; a lock that already has
            // a date is kept.
            if (!Reading && AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.UserHasLockedFile && (System.String.Compare(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.UserHasLockedFileDate, "") == 0))
                AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.UserHasLockedFile = false;
            // A non-null SavedStateCurrentClientIDS marks a stored bureau state; on a save it is
            // restored, the backup path is reset and FileName follows the active unit's restored
            // name.
            if (!Reading && tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && (this.SavedStateCurrentClientIDS != null))
            {
                RestoreBureauFileState();
                StorageManagerUnit.TStorageManager.BackupPath = RePaths.Units.RePaths.GetBackupPath(true);
                FileName = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName;
            }
            else if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
            {
                // Reached on reads, or on saves without a stored state: only the current bureau
                // flag is kept and the other saved fields are reset.
                if (this.SavedStateCurrentClientIDS != null)
                {
                    // FreeAndNil takes a ref System.Object, so the field goes through a temporary
                    // and gets the nulled value back.
                    System.Object temp_Obj = SavedStateCurrentClientIDS; Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp_Obj); this.SavedStateCurrentClientIDS = temp_Obj as TCurrentClientIDS;
                }

                this.SavedStateIsBureauFile = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile;
                this.SavedStateTigerFilePath = "";
                this.SavedStateFileName = "";
                this.SavedStatePeriodId = "";
                this.SavedStateStageId = "";
            }
            TLog.Msg(TLog.ev.bmb, "{E420C4EB-52A0-49EA-B477-06EA1CD2C73A}", TLogLevel.llState, TLogType.ltInfo, "end");
            return result;
        }

        /// <summary>
        /// Makes no change to either metadata set.
        /// </summary>
        internal void FS_KeepOldValues(StorageTypes.TStorageMetaData OldMetaData, StorageTypes.TStorageMetaData NewMetaData)
        {

        }

        /// <summary>
        /// Allows writing unless demo mode forbids saving or the sending unit's embedded-file check
        /// fails.
        /// </summary>
        internal bool FS_OkToWrite(System.Object Sender)
        {
            TLog.Msg(TLog.ev.bmb, "{B80083C4-A809-41FD-80D4-E0C7EF8F0B13}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_OkToWrite START");
            TLog.Msg(TLog.ev.bmb, "{C85119F4-719F-4E72-BB18-4CBAFB5952EA}", TLogLevel.llState, TLogType.ltInfo, "start");


            bool Result = true;
            // In demo mode without DemoOkToSave the result is false, and this path writes no END
            // log entries.
            if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DemoActive && !CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DemoOkToSave)
                Result = false;
            else
            {
                if ((Sender != null) && (Sender is TMEPStorageUnit))
                {
                    TAuditStorageUnit l = this.FAuditStorageUnitList.Find(((TMEPStorageUnit)(Sender)).Id);
                    // A false CheckEmbeddedFiles result returns at once, also skipping the END log
                    // entries.
                    if (!l.CheckEmbeddedFiles())
                        return false;
                }

                TLog.Msg(TLog.ev.bmb, "{2425C949-E9A2-4541-AD2F-45C64C006BE7}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_OkToWrite END [" + Borland.Vcl.Units.StrUtils.IfThen(Result, "OkToWrite=Yes", "OkToWrite=No") + "]");
                TLog.Msg(TLog.ev.bmb, "{92504068-DBF1-4C75-A52C-E40BFA6BD839}", TLogLevel.llState, TLogType.ltInfo, "end");
            }

            return Result;
        }


        /// <summary>
        /// Chooses the target file name before a save and sets up bureau linkage. It may ask about
        /// saving to the bureau, registers with the client when logged in or detaches a bureau file
        /// when not, then picks a templates path or a default name and moves it into the client's
        /// job folder when one applies. Returns false when the user cancels or the bureau write
        /// fails, otherwise true.
        /// </summary>
        internal bool FS_InitFileName(System.Object Sender, ref System.String FileName, bool SaveAs)
        {
            AuditSaveRequest context = new AuditSaveRequest();
            context.SaveAs = SaveAs;

            TLog.Msg(TLog.ev.bmb, "{A2741D96-4052-4617-AD39-5ADEF84062C0}", TLogLevel.llState, TLogType.ltInfo, "start");
            TLog.Msg(TLog.ev.bmb, "{9EAFB52C-D47F-47F1-B304-CAB917C8BEE3}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_InitFileName START");

            bool Result = true;
            // Sender must be a non-null TMEPStorageUnit: the cast and the Id read fail otherwise.
            TMEPStorageUnit cu = (TMEPStorageUnit)Sender;
            context.AuditStorageUnit = FAuditStorageUnitList.Find(cu.Id);
            // AddToClient and JustAddedToBureau are reset on each call, so only a bureau write
            // during this save marks the unit as added.
            context.AuditStorageUnit.AddToClient = false;
            string Name;
            bool LoggedIn = false;
            bool Cancelling = false;
            this.JustAddedToBureau = false;



            if (context.AuditStorageUnit != null)
            {
                // Only units with AskKlient set are asked; otherwise LoggedIn and Cancelling stay
                // false and bureau files take the logged-out branch below.
                if (context.AuditStorageUnit.AskKlient)
                    AskSaveToBureau(this, ref context, out LoggedIn, out Cancelling);

                if (Cancelling)
                    return false;

                if (LoggedIn)
                {
                    // Writes the unit's client info to the bureau; a failed write ends the save
                    // with false.
                    context.AuditStorageUnit.AddToClient = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.WriteDataToTiger(context.AuditStorageUnit, context.AuditStorageUnit.ClientInfo, "PARAM_NO_CHANGE");
                    if (!context.AuditStorageUnit.AddToClient)
                        return false;

                    // A non-bureau file becomes a bureau file here, and JustAddedToBureau lets
                    // FS_UseExtPathCompose drop the link if its save dialog is cancelled.
                    if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && !context.AuditStorageUnit.IsBureauFile)//Denna fil ska läggas till i Klient
                    {
                        context.AuditStorageUnit.IsBureauFile = context.AuditStorageUnit.AddToClient;
                        this.JustAddedToBureau = true;
                    }

                    // An empty stage id defaults to the text "-6"; the other ids are always
                    // overwritten from ClientInfo, the service id as decimal text, e.g. 12 becomes
                    // "12".
                    if (System.String.Compare(CurrentClientIDS.TgStage_id, "") == 0)
                        CurrentClientIDS.TgStage_id = Borland.Vcl.Units.SysUtils.IntToStr(-6);
                    CurrentClientIDS.Klient_Id = context.AuditStorageUnit.ClientInfo.PersonId;
                    CurrentClientIDS.TgPeriod_id = context.AuditStorageUnit.ClientInfo.PeriodId;
                    CurrentClientIDS.TgService_id = Borland.Vcl.Units.SysUtils.IntToStr(context.AuditStorageUnit.ClientInfo.ServiceId);
                }
                else if (!LoggedIn && context.AuditStorageUnit.IsBureauFile)
                {
                    // Not logged in but a bureau file: the bureau state is stored via
                    // SaveBureauFileState, the link dropped, the file unlocked, and the name moved
                    // under GetSavePath, e.g. \\srv\kund\Kund.wka becomes that save path plus
                    // Kund.wka.
                    SaveBureauFileState();
                    DisconnectBureauFile();
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.UnlockFile();
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName = RePaths.Units.RePaths.GetSavePath(true, false) + Borland.Vcl.Units.SysUtils.ExtractFileName(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName);
                    StorageManagerUnit.TStorageManager.BackupPath = RePaths.Units.RePaths.GetBackupPath(true);
                    FileName = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName;
                }

                // Templates and .rem units go to the templates path: a .wka name (matched
                // case-insensitively through LowerCase) is dropped first, and an empty name
                // becomes the templates folder.
                if (IsClientTemplate(context.AuditStorageUnit) || System.String.Compare(context.AuditStorageUnit.StorageUnit.FileStorage.Options.DefaultFileExtention, "*.rem") == 0)
                {
                    if ((System.String.Compare(FileName, "") != 0) && (System.String.Compare(Borland.Vcl.Units.SysUtils.LowerCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName)), ".wka") == 0))
                        FileName = "";
                    if (System.String.Compare(FileName, "") == 0)
                        FileName = OptionsUnit.TOptions.GetInstance().GetTemplatesPath(true);
                }
                else
                {
                    // An empty name takes the value from GetDefaultWkaFileName for this unit.
                    if (System.String.Compare(FileName, "") == 0)
                        FileName = AuditBasicUnit.TAuditBasic.GetDefaultWkaFileName(context.AuditStorageUnit);

                    // The job folder is fetched only when none is cached, the folder structure is
                    // active, and either the bureau is not connected or the file is a bureau file;
                    // an empty result shows error 855 and leaves the name as is.
                    if (!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() || context.AuditStorageUnit.IsBureauFile)
                        if ((System.String.Compare(context.AuditStorageUnit.TigerFilePath, Borland.Vcl.Units.SysUtils.EmptyStr) == 0) && TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.FolderStructureIsActive)
                        {
                            context.AuditStorageUnit.TigerFilePath = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.GetCurrentServicePath(context.AuditStorageUnit, context.AuditStorageUnit.ClientInfo);
                            if (System.String.Compare(context.AuditStorageUnit.TigerFilePath, Borland.Vcl.Units.SysUtils.EmptyStr) == 0)
                                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekPgmError, 855, Borland.Vcl.Units.SysUtils.Format("Kan inte hämta mappen för aktuell Byrå eftersom den inte är registrerad i %0:S.", new object[] { tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName }), "", "");
                        }

                    // With a job folder and no user lock, the folder part is replaced, e.g.
                    // TigerFilePath C:\Jobb and FileName D:\x\Kund.wka give C:\Jobb\Kund.wka; if
                    // the folder cannot be created, error 240 is shown and FileName is unchanged.
                    if ((System.String.Compare(context.AuditStorageUnit.TigerFilePath, Borland.Vcl.Units.SysUtils.EmptyStr) != 0) && !context.AuditStorageUnit.UserHasLockedFile)//Vi tittar på jobbmappen: Skapa den innan. Kolla inte om den finns pga jobbhanteraren.
                        if (Borland.Vcl.Units.SysUtils.ForceDirectories(context.AuditStorageUnit.TigerFilePath))
                        {
                            Name = Borland.Vcl.Units.SysUtils.ExtractFileName(FileName);
                            FileName = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(context.AuditStorageUnit.TigerFilePath) + Name;
                        }
                        else
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekPgmError, 240, "Kan inte hantera mappen för nuvarande klient eftersom den inte kunde skapas.", "", "");
                }
            }

            // These entries are written on every path that did not return early.
            TLog.Msg(TLog.ev.bmb, "{109A5080-3AAA-4325-8E09-1D32D7D84552}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_InitFileName UserHasLockedFile [" + Borland.Vcl.Units.StrUtils.IfThen(context.AuditStorageUnit.UserHasLockedFile, "FileLocked=YES", "FileNOTLocked=NO") + "]");
            TLog.Msg(TLog.ev.bmb, "{7224FF17-B757-4021-95F8-AAC04C899E4E}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_InitFileName END [" + FileName + "] [" + Borland.Vcl.Units.StrUtils.IfThen(context.SaveAs, "SaveAs=true", "SaveAs=false"));
            TLog.Msg(TLog.ev.bmb, "{002B8B8B-630B-4383-9C7F-F81D376E2769}", TLogLevel.llState, TLogType.ltInfo, "end");
            return Result;
        }

        /// <summary>
        /// Fills the metadata written with a save from FWriteAuditStorageUnit, using the same keys
        /// FS_PreRead reads back: Bureau, the bu ids, FISLocked, FISLockedDate and FileVersion.
        /// Flags are stored as "1" or "0" to match the exact "1" test on read.
        /// </summary>
        internal void FS_InitMetaData(System.Object Sender, StorageTypes.TStorageMetaData MetaData)
        {
            TLog.Msg(TLog.ev.bmb, "{FB1997D7-774F-410D-9723-D25B4ADEA1FA}", TLogLevel.llState, TLogType.ltInfo, "start");

            MetaData["BaseId"] = CyveviaSystemTypes.TMEPGlobal.GetInstance().ApplicationId.ToString();
            MetaData["FileVersion"] = this.FVersion.Internal.ToString();
            // The password is always set empty here.
            MetaData.Password = "";
            MetaData.Description = GetStorageDescription(this.FWriteAuditStorageUnit);
            MetaData["SSN"] = TCompData.GetCompanyIdNo(this.FWriteAuditStorageUnit);
            MetaData["FinancialYear"] = TCompData.GetWholeFinancialYear(this.FWriteAuditStorageUnit, 1);
            MetaData["Bureau"] = Borland.Vcl.Units.StrUtils.IfThen(this.FWriteAuditStorageUnit.IsBureauFile, "1", "0");
            // Client ids are written only for bureau files with a person id; otherwise those keys
            // keep what MetaData already holds.
            if (this.FWriteAuditStorageUnit.IsBureauFile && (System.String.Compare(this.FWriteAuditStorageUnit.ClientInfo.PersonId, "") != 0))
            {
                MetaData["buPersonid"] = this.FWriteAuditStorageUnit.ClientInfo.PersonId;
                MetaData["buPeriodid"] = this.FWriteAuditStorageUnit.ClientInfo.PeriodId;
                MetaData["buServiceid"] = Borland.Vcl.Units.SysUtils.IntToStr(this.FWriteAuditStorageUnit.ClientInfo.ServiceId);
            }
            if (this.FWriteAuditStorageUnit.AccessManager != null)
                MetaData["shareguid"] = this.FWriteAuditStorageUnit.AccessManager.ShareGuid;
            else
                MetaData["shareguid"] = "";

            MetaData["FISLocked"] = Borland.Vcl.Units.StrUtils.IfThen(FWriteAuditStorageUnit.UserHasLockedFile, "1", "0");
            // The first save after locking stamps the date as TodayDateXXXX_YY_ZZ text, a hyphen,
            // then TimeStr; later saves keep that date, and FISLockedDate is written only when
            // stamped here.
            if (this.FWriteAuditStorageUnit.UserHasLockedFile && (System.String.Compare(this.FWriteAuditStorageUnit.UserHasLockedFileDate, "") == 0))
            {
                this.FWriteAuditStorageUnit.UserHasLockedFileDate = TCompData.TodayDateXXXX_YY_ZZ(TCompData.fz.bnf) + "-" + TAuditBasic.TimeStr();
                MetaData["FISLockedDate"] = FWriteAuditStorageUnit.UserHasLockedFileDate;
            }
            MetaData["CompileLang"] = FCompileLang;

            MetaData["VisualVerNo"] = this.FVersion.Visual;

            TLog.Msg(TLog.ev.bmb, "{2F4B5DB1-F079-4CE1-A1A7-FA13B6362730}", TLogLevel.llState, TLogType.ltInfo, "end");
        }

        /// <summary>
        /// Only logs the Cancel and SaveAs flags and the file name; it changes none of them.
        /// </summary>
        internal void FS_PreSave(System.Object Sender, ref System.String FileName, ref bool Cancel, bool SaveAs)
        {
            TLog.Msg(TLog.ev.bmb, "{D23F517C-00EA-4F94-B504-291967E985DD}", TLogLevel.llState, TLogType.ltInfo, "start");
            TLog.Msg(TLog.ev.bmb, "{C53BD62B-64B0-4D2A-B23C-07AE7B20DF5E}", TLogLevel.llState, TLogType.ltInfo, "end " + BoolToStr(Cancel) + BoolToStr(SaveAs) + " " + FileName);
        }

        /// <summary>
        /// After a save, clears the cached job folder so the next FS_InitFileName can fetch it
        /// again, and when this save added the file to a client and the file is not shared, updates
        /// stages and statuses in the bureau.
        /// </summary>
        internal void FS_PostSave(System.Object Sender, ref System.String FileName, ref bool Cancel, bool SaveAs)
        {
            TLog.Msg(TLog.ev.bmb, "{6EB9C3FD-3C17-40F4-8F7C-FB3B9C2C284C}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PostSave START");
            TLog.Msg(TLog.ev.bmb, "{AA188918-D88E-47B7-86B1-AE0B81BBF946}", TLogLevel.llState, TLogType.ltInfo, "start");

            TAuditStorageUnit l = ActiveStorageUnit;
            l.TigerFilePath = "";
            if (l.AddToClient && (l.AccessManager != null) && !l.AccessManager.FileShared())
                TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.UpdateStagesAndStatuses(l, l.ClientInfo, l.FileName);

            TLog.Msg(TLog.ev.bmb, "{9C273FEC-8023-4D02-8F88-D30C4B044509}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PostSave END");
            TLog.Msg(TLog.ev.bmb, "{4EAF6AD9-7BBE-4716-A32A-53AD8BDCF534}", TLogLevel.llState, TLogType.ltInfo, "end " + BoolToStr(Cancel) + BoolToStr(SaveAs));
        }

        /// <summary>
        /// Asks whether an existing file may be replaced (message 101). For a bureau file only the
        /// name is shown after a \...\ prefix, e.g. \\srv\kund\Kund.wka appears as \...\Kund.wka;
        /// FileName is a value parameter, so only the message text changes.
        /// </summary>
        internal bool FS_OkToOverwrite(System.Object Sender, System.String FileName, bool SaveAs)
        {
            TLog.Msg(TLog.ev.bmb, "{90C02E06-C3F9-4120-9AA1-5A0EDA8E6992}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_OkToOverwrite START");
            TLog.Msg(TLog.ev.bmb, "{75244040-A2E1-40F6-B9B8-6153088FFA81}", TLogLevel.llState, TLogType.ltInfo, "start");
            bool Result;

            if ((Sender != null) && (Sender is TMEPStorageUnit))
            {
                TAuditStorageUnit l = this.FAuditStorageUnitList.Find(((TMEPStorageUnit)(Sender)).Id);
                if (l.IsBureauFile)
                    FileName = "\\...\\" + Borland.Vcl.Units.SysUtils.ExtractFileName(FileName);
            }
            Result = TMEPMessages.AskMsg(101, "Filen " + FileName + " finns redan. Vill du ersätta den befintliga filen?", TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes;
            TLog.Msg(TLog.ev.bmb, "{D3F99DA6-16B4-4BE2-85C7-B5B00CD5439A}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_OkToOverwrite END [" + Borland.Vcl.Units.StrUtils.IfThen(Result, "Overwrite=YES", "Overwrite=NO") + "]");
            TLog.Msg(TLog.ev.bmb, "{398ED116-CEB5-496A-959C-BCA18DA3BB5C}", TLogLevel.llState, TLogType.ltInfo, "end " + BoolToStr(Result));
            return Result;
        }

        /// <summary>
        /// Before opening, warns about .rev files and lets the user cancel. By C# precedence the
        /// check runs when FPassWordErrorChecked is false and there are no command-line arguments,
        /// or when the only argument is /debug whatever that flag is.
        /// </summary>
        internal void FS_PreOpen(System.Object Sender, System.String FileName, ref bool Cancel)
        {
            TLog.Msg(TLog.ev.bmb, "{DD06CB0E-644C-42CC-9C0B-AC9DE5F2B5E4}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PreOpen START");
            TLog.Msg(TLog.ev.bmb, "{0B4BEB57-CDA4-42AE-9A44-A5622FE191F0}", TLogLevel.llState, TLogType.ltInfo, "FS_PreOpen start");

            if (!FPassWordErrorChecked && (Borland.Delphi.Units.System.ParamCount() == 0) || ((Borland.Delphi.Units.System.ParamCount() == 1) && (System.String.Compare(Borland.Delphi.Units.System.ParamStr(1), "/debug") == 0)))
            {
                System.String Ext = Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName);
                // AnsiPos finds .rev anywhere in the lowercased extension, so .rev and .revx both
                // match; choosing Cancel sets Cancel, while OK leaves it as passed in.
                if ((Borland.Vcl.Units.SysUtils.AnsiPos(".rev", Borland.Vcl.Units.SysUtils.AnsiLowerCase(Ext)) > 0) && (TMEPMessages.AskMsg(1449, "Viktigt!\r\nDu öppnar nu en fil från 2006 av Revision.\r\n\r\nOm du öppnar filen i avsikt att skapa ett nytt räkenskapsår för kunden bör du fortsätta genom att välja \"OK\".\r\n\r\nI annat fall rekommenderar vi att en redan påbörjad revision även avslutas i version 2006. Välj i så fall \"Avbryt\".\r\n\r\n\r\n\r\n(Läs mer under menyn Hjälp | Innehåll | Nyheter i tidigare version (se 2008.1) resp Konverteringshjälp från version 2006.2, \r\nför mer information om konvertering av filer från version 2006 till senaste version.)", TAskMsgBtn.ambOkCancel) == TAskMsgResult.amrCancel))
                    Cancel = true;
            }
            TLog.Msg(TLog.ev.bmb, "{6E3AC4B1-757B-4CFA-BFF2-CD275CBE2202}", TLogLevel.llState, TLogType.ltInfo, "FS_PreOpen end");
            TLog.Msg(TLog.ev.bmb, "{26D39FA5-ABB0-4749-90A0-1B817BA93697}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.FS_PreOpen END");
        }
    }
}
