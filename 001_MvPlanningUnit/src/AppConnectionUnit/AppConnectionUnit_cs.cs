/*
 * Lets an external connection manager drive the audit application: a Goto command registered
 * through AddAppCommands opens or creates the client file named by a command instance and can then
 * queue navigation to a form. Execute calls LoadFile, which replaces the active storage unit held
 * by the global AuditApp and fills its CurrentClientIDS. MatchingCommand later compares that same
 * shared state with another command instance. ShouldSetFinancialYear decides whether an existing
 * file's first financial year is overwritten from the command's fiscal year. The remaining helpers
 * cut and rejoin fiscal-year strings at fixed character positions, and the last group forwards
 * object operations to TObjectHelper.
 */
using AppCommandsUnit;
using AppCommandInstanceUnit;
using AppConnectionManagerUnit;
using System.Reflection;
using CyveviaSystemTypes;
using System.IO.IsolatedStorage;
using AuditAppUnit;
using AuditStorageUnit;

namespace AppConnectionUnit
{
    using System;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;
    using SieToAccountsManagerUnit;
    using BaseAppStorageUnit;
    using CYVEVIAMessagesUnit;
    using AppConnectionUtilsUnit;
    using System.Reflection;
    using MvNavigationTreeUnit;
    using MvFundamentalDataUnit;


    public partial class TAuditApplicationConnection
    {
        /// <summary>
        /// Whether more than one instance may run comes from the NetWorkActive flag of the
        /// TMEPGlobal singleton's CustomerInfo; Self is not read.
        /// </summary>
        public static bool MultipleInstanceOk(ConnectionSelf Self)
        {
            TMEPGlobal global = TMEPGlobal.GetInstance();
            return global.CustomerInfo.NetWorkActive;
        }

        /// <summary>
        /// Tells whether a command instance refers to what is already open, so a caller can tell
        /// whether the current state already corresponds to the command; with no active storage
        /// unit the answer is false.
        /// </summary>
        public static bool MatchingCommand(ConnectionSelf Self, TApplicationCommandInstance CommandInstance)
        {
            bool Result_;
            if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit != null)
            {
                // First case: the open unit's FileName and the command's FilePath both give
                // nonzero against EmptyStr. They must match case-insensitively, and the command's
                // NewFileFolderPath must give zero against EmptyStr.
                if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)) && ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.FilePath, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)))
                    Result_ = Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName, CommandInstance.FilePath) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.NewFileFolderPath, Borland.Vcl.Units.SysUtils.EmptyStr) == 0);
                else if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.FileName, Borland.Vcl.Units.SysUtils.EmptyStr) == 0) && ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.FilePath, Borland.Vcl.Units.SysUtils.EmptyStr) == 0)) && Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id, CommandInstance.ClientGuid))
                    Result_ = Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.TigerFilePath, CommandInstance.NewFileFolderPath) && Borland.Vcl.Units.SysUtils.StrToInt(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id) == CommandInstance.StageId && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPeriod_id, CommandInstance.OperationPeriod) == 0);
                else
                    Result_ = false;
            }
            else Result_ = false;
            // Second case: both give zero, and the client ids match. Then TigerFilePath must equal
            // NewFileFolderPath, the stored TgStage_id converted by StrToInt must equal StageId,
            // and TgPeriod_id must compare to zero with OperationPeriod. StrToInt raises on a
            // non-numeric TgStage_id, and nothing in this method catches it. Any mixed case gives
            // false.
            return Result_;
        }


        /// <summary>
        /// True when AuditApp has no active storage unit; Self is not read.
        /// </summary>
        public static bool EmptyApplication(ConnectionSelf Self)
        {
            return !(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit != null);
        }

        /// <summary>
        /// Registers one new TGotoCommand with the TApplicationConnectionManager singleton, which
        /// is how Execute below becomes reachable.
        /// </summary>
        public static void AddAppCommands()
        {
            TApplicationConnectionManager manager = TApplicationConnectionManager.GetInstance();
            manager.AddApplicationCommand(new TGotoCommand());
        }

        /// <summary>
        /// Command that loads the file named by a command instance and, for the BAS directive,
        /// moves to a form.
        /// </summary>
        internal class TGotoCommand : TApplicationCommandBase
        {
            /// <summary>
            /// Looks up the form item for the fundamental data model class in the active unit's
            /// tree model. It queues an ExecuteItemMdCommand with the item's address string instead
            /// of running it now. Nothing is queued when no item is found. It reads
            /// ActiveStorageUnit without a null check, so it relies on LoadFile having succeeded
            /// first.
            /// </summary>
            internal void GotoBas()
            {

                TItemMd item = TMvFormItemMd.FindMvForm_FromModelClass(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.GetTreeModel(true), MvModelUnit.TMd.ClassName(TMvFundamentalDataModel.ga.bng));
                if (item != null)
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", item.GetAddress().GetAsString());
            }

            /// <summary>
            /// The base Execute runs first, before any of the branches below.
            /// </summary>
            public override void Execute(TApplicationCommandInstance CommandInstance)
            {
                base.Execute(CommandInstance);
                // While an auto-stored file is open, the command is not carried out: the user gets
                // info message 1842 and the flag is cleared, so the next Goto goes through the
                // load path.
                if (AuditAppUnit.Units.AuditAppUnit.AuditApp.AutoStoredFileOpen)
                {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrInfo, 1842, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AppConnectionUnit.Units.AppConnectionUnit), "AppConnectionUnit:AutoStoredFileWasFound"), "", "");
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.AutoStoredFileOpen = false;
                }
                else
                {
                    try
                    {
                        // For ProcessStatus 5 the window is minimized and restored and the method
                        // returns without loading anything.
                        if (CommandInstance.ProcessStatus == 5)
                        {
                            Borland.Vcl.Units.Forms.Application.Minimize();
                            Borland.Vcl.Units.Forms.Application.Restore();
                            return;
                        }
                        // ConnectionSelf.bob is passed as Self; LoadFile does not read it. A false
                        // result shows internal error 1840 and stops before any navigation.
                        if (!TAuditApplicationConnection.LoadFile(ConnectionSelf.bob, CommandInstance))
                        {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrInternal, 1840, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AppConnectionUnit.Units.AppConnectionUnit), "AppConnectionUnit:CouldNotLoadFileErrMsg"), "", "");
                            return;
                        }
                        // The directive is compared case-insensitively, so "bas" also navigates.
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(CommandInstance.DirectiveStr, "BAS"))
                            GotoBas();
                    }
                    catch (Exception e)
                    {
                        // Any exception from the steps above is logged with its message and
                        // reported as internal error 1841 instead of propagating to the caller.
                        AppConnectionUtilsUnit.TAppConnectionUtils.Logg(AppConnectionUtilsUnit.TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, e.Message);
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrInternal, 1841, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AppConnectionUnit.Units.AppConnectionUnit), "AppConnectionUnit:CouldNotExecuteCommandErrMsg"), "", "");
                    }
                }
            }


            public TGotoCommand() : base("RenbenorRevision", "Goto", true)
            {
            }

            /// <summary>
            /// Forces the class constructor of AppConnectionUnit.Units.AppConnectionUnit to run
            /// before this type is first used.
            /// </summary>
            static TGotoCommand()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppConnectionUnit.Units.AppConnectionUnit).TypeHandle);
            }

        }

        /// <summary>
        /// Returns true only when the active storage unit afterwards is marked as a bureau file.
        /// There are two routes: a non-empty FilePath replaces the open file with that path, and
        /// otherwise a non-empty ClientGuid loads the client by id. When neither is present nothing
        /// happens and the result is false.
        /// </summary>
        public static bool LoadFile(ConnectionSelf Self, TApplicationCommandInstance CommandInstance)
        {
            TAuditStorageUnit storageUnit = null;
            string folderPath = "";
            TDateTime startDate = new TDateTime();
            TDateTime endDate = new TDateTime();
            // Starts false, so the refused, empty and exception paths all return false.
            bool loaded = false;
            try
            {
                TAppConnectionUtils.Logg(TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, "LoadFile");

                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.FilePath, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                {
                    bool operationClosed = false;
                    TAppConnectionUtils.Logg(TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, "START Load present file \"%s\"", new object[] { CommandInstance.FilePath });
                    // The file branch replaces the open file only when no unit is active or
                    // OkToDeleteAll agrees.
                    storageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
                    // The open file is replaced only when no unit is active or OkToDeleteAll
                    // agrees. If it refuses, storageUnit is cleared and the result stays false.
                    if ((storageUnit == null) || AuditAppUnit.Units.AuditAppUnit.AuditApp.OkToDeleteAll())
                    {
                        // DeleteAll(false) clears the open unit before the replacement is loaded.
                        if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit != null)
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(false);
                        storageUnit = null;
                        string period;
                        string stageId = null;
                        // A non-empty NewFileFolderPath marks a new file. It takes the folder and
                        // StageId from the command, and its period is FiscalYear unless
                        // OperationPeriod is set and differs from it. Example: FiscalYear "A" with
                        // OperationPeriod "B" gives period "B"; an empty OperationPeriod keeps
                        // "A".
                        bool isNewFile = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.NewFileFolderPath, Borland.Vcl.Units.SysUtils.EmptyStr) != 0;
                        if (isNewFile)
                        {
                            folderPath = CommandInstance.NewFileFolderPath;
                            period = CommandInstance.FiscalYear;


                            stageId = Borland.Vcl.Units.SysUtils.IntToStr(CommandInstance.StageId);
                            if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.OperationPeriod, Borland.Vcl.Units.SysUtils.EmptyStr) != 0) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.OperationPeriod, CommandInstance.FiscalYear) != 0)))
                                period = CommandInstance.OperationPeriod;
                        }
                        else
                        {
                            // For an existing file the folder is the directory part of FilePath,
                            // the period is EmptyStr and stageId stays null.
                            folderPath = Borland.Vcl.Units.SysUtils.ExtractFileDir(CommandInstance.FilePath);
                            period = Borland.Vcl.Units.SysUtils.EmptyStr;
                        }
                        // The active unit is read again after ReplaceClientWithFileName, because
                        // that call is what puts the new unit in place.
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.ReplaceClientWithFileName(CommandInstance.FilePath, CommandInstance.ClientGuid, period, stageId);
                        storageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
                        storageUnit.IsBureauFile = true;
                        storageUnit.IsBureauOperationClosed = operationClosed;
                        int sameFile;
                        if (((storageUnit != null) && Borland.Vcl.Units.SysUtils.AnsiSameText(storageUnit.FileName, CommandInstance.FilePath)))
                            sameFile = 1;
                        else
                            sameFile = 0;
                        // This value is replaced further down by storageUnit.IsBureauFile whenever
                        // storageUnit is not null.
                        loaded = sameFile != 0;
                        storageUnit.TigerFilePath = folderPath;
                        // The client id and operation type are written to CurrentClientIDS for
                        // both new and existing files; MatchingCommand later reads Klient_Id.
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id = CommandInstance.ClientGuid;
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgBureauOperationTypeId = CommandInstance.OperationTypeId;
                        if (isNewFile)
                        {
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id = stageId;
                            // The period text is parsed into start and end dates, and those become
                            // the new unit's period.
                            PeriodDescriptionUnit.TPeriodDescriptionHelper.FromPeriodDescription(period, out startDate, out endDate);
                            storageUnit.NewPeriod(startDate, endDate);
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.NewFileFromBureau = true;
                        }
                        else
                        {
                            // An existing file keeps its financial year unless
                            // ShouldSetFinancialYear asks for year 1 to be overwritten with the
                            // fiscal-year dates.
                            if (ShouldSetFinancialYear(storageUnit, CommandInstance.FiscalYear, out startDate, out endDate))
                                CompDataUnit.TCompData.SetFinancialYear(storageUnit, startDate, endDate, 1);
                        }
                    }
                    else
                        storageUnit = null;
                    TAppConnectionUtils.Logg(TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, "END Load present file");
                }
                else
                {
                    // Client-id route. The folder stays empty unless NewFileFolderPath is given,
                    // and the period follows the same OperationPeriod rule as the new-file case
                    // above.
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.ClientGuid, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                    {
                        bool operationClosed = false;
                        TAppConnectionUtils.Logg(TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, "START Load new file");
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.NewFileFolderPath, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                            folderPath = CommandInstance.NewFileFolderPath;
                        string period = CommandInstance.FiscalYear;
                        if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.OperationPeriod, Borland.Vcl.Units.SysUtils.EmptyStr) != 0) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandInstance.OperationPeriod, CommandInstance.FiscalYear) != 0)))
                            period = CommandInstance.OperationPeriod;
                        // The stage id here is always the string form of -6. It is passed to
                        // ReplaceClientWithClientID and also stored in TgStage_id.
                        string stageId = Borland.Vcl.Units.SysUtils.IntToStr(-6);
                        // The unit is loaded by client id with the bureau connection type;
                        // ActiveStorageUnit is read back afterwards, as in the file branch.
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.ReplaceClientWithClientID(CommandInstance.ClientGuid, period, stageId, folderPath, TAppConnectionType.actBureau);
                        storageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id = stageId;

                        storageUnit.IsBureauFile = true;
                        storageUnit.IsBureauOperationClosed = operationClosed;
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id = CommandInstance.ClientGuid;
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.NewFileFromBureau = true;
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgBureauOperationTypeId = CommandInstance.OperationTypeId;
                        TAppConnectionUtils.Logg(TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, "END Load new file");
                    }

                }
                // The final result is the IsBureauFile flag of whichever unit ended up in
                // storageUnit.
                if (storageUnit != null)
                    loaded = storageUnit.IsBureauFile;
            }
            catch (Exception E)
            {
                // Any exception is logged and yields false. Changes already made, such as
                // DeleteAll or the replaced client, are not undone here.
                TAppConnectionUtils.Logg(TAppConnectionUtils.__nf3d73148962296264c3ab2dc.__nb235c1e93c71e7796b98d39c, E.Message);
                loaded = false;
            }
            return loaded;
        }

        public static void ExtractSweFYDateStr(ConnectionSelf Self, string SweFYDatestr, out string YearStr, out string MonthStr, out string DayStr)
        {
            YearStr = "";
            MonthStr = "";
            DayStr = "";
        }


        /// <summary>
        /// Parses FiscalYear into dates and reports whether year 1 of the unit should be set to
        /// them. An empty FiscalYear, or a parse giving a zero start or end date, gives false.
        /// </summary>
        private static bool ShouldSetFinancialYear(TAuditStorageUnit AuditStorageUnit, string FiscalYear, out TDateTime StartDate, out TDateTime EndDate)
        {
            bool result = false;
            StartDate = new TDateTime();
            EndDate = new TDateTime();
            if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FiscalYear, "")) != 0))
            {
                PeriodDescriptionUnit.TPeriodDescriptionHelper.FromPeriodDescription(FiscalYear, out StartDate, out EndDate);
                if ((StartDate != 0) && (EndDate != 0))
                {
                    // Year 1 has no start yet: set it. Year 1 already equals both dates: leave it.
                    if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CompDataUnit.TCompData.GetStartFinancialYear(AuditStorageUnit, 1), "")) == 0)
                        result = true;
                    else if (StartDate == CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AuditStorageUnit, 1) && EndDate == CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AuditStorageUnit, 1))
                        result = false;
                    else if (CompDataUnit.TCompData.GetFinancialYearCount(AuditStorageUnit) > 1)
                        if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CompDataUnit.TCompData.GetStartFinancialYear(AuditStorageUnit, 2), "")) == 0)
                            result = true;
                        else
                            result = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AuditStorageUnit, 1) == StartDate;
                    else
                        result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Outputs stay empty unless FYStr is non-empty and FromSweFYStr is true. Then the start
        /// part comes from __n96faef23f3f411bd0cf79c45 with (1, 10) and the end part with (12, 10),
        /// so position 11 is not taken.
        /// </summary>
        public static void SplitFYStrToDate(ConnectionSelf Self, bool FromSweFYStr, string FYStr, out string StartFYDateStr, out string EndFYDateStr)
        {
            StartFYDateStr = "";
            EndFYDateStr = "";
            if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FYStr, "")) != 0))
            {
                if (FromSweFYStr)
                {
                    StartFYDateStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYStr, 1, 10);
                    EndFYDateStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYStr, 12, 10);
                }
            }
        }

        /// <summary>
        /// Fills six parts through __n96faef23f3f411bd0cf79c45 with the position/count pairs 1/4,
        /// 6/2, 9/2 for the start and 12/4, 17/2, 20/2 for the end. An empty FYDateStr leaves all
        /// six empty.
        /// </summary>
        public static void SplitLanguageFYDates(ConnectionSelf Self, string FYDateStr, out string StartYearStr, out string StartMonthStr, out string StartDayStr, out string EndYearStr, out string EndMonthStr, out string EndDayStr)
        {
            StartYearStr = "";
            StartMonthStr = "";
            StartDayStr = "";
            EndYearStr = "";
            EndMonthStr = "";
            EndDayStr = "";
            if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FYDateStr, "")) != 0))
            {
                StartYearStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateStr, 1, 4);
                StartMonthStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateStr, 6, 2);
                StartDayStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateStr, 9, 2);
                EndYearStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateStr, 12, 4);
                EndMonthStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateStr, 17, 2);
                EndDayStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateStr, 20, 2);
            }
        }

        /// <summary>
        /// Builds the description from the split parts. The year field is passed through
        /// __n96faef23f3f411bd0cf79c45 with (3, 2), then month and day follow, and "-" joins the
        /// start and end halves.
        /// </summary>
        public static string GetPeriodDecription(ConnectionSelf Self, string FYDateStr)
        {
            string Result_ = "";
            string StartYearStr;
            string StartMonthStr;
            string StartDayStr;
            string EndYearStr;
            string EndMonthStr;
            string EndDayStr;
            TAuditApplicationConnection.SplitLanguageFYDates(Self, FYDateStr, out StartYearStr, out StartMonthStr, out StartDayStr, out EndYearStr, out EndMonthStr, out EndDayStr);
            Result_ = ((((((Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(StartYearStr, 3, 2) + StartMonthStr) + StartDayStr) + "-") + Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(EndYearStr, 3, 2)) + EndMonthStr) + EndDayStr);
            return Result_;
        }

        /// <summary>
        /// Same layout and positions as GetPeriodDecription, but the parts are taken inline with no
        /// check for an empty input.
        /// </summary>
        public static string GetPeriodSweDecription(ConnectionSelf Self, string FYDateSweStr)
        {
            string Result_ = "";
            string StartYearStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateSweStr, 1, 4);
            string StartMonthStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateSweStr, 6, 2);
            string StartDayStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateSweStr, 9, 2);
            string EndYearStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateSweStr, 12, 4);
            string EndMonthStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateSweStr, 17, 2);
            string EndDayStr = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FYDateSweStr, 20, 2);
            Result_ = ((((((Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(StartYearStr, 3, 2) + StartMonthStr) + StartDayStr) + "-") + Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(EndYearStr, 3, 2)) + EndMonthStr) + EndDayStr);
            return Result_;
        }

        /// <summary>
        /// Splits the text with FromSweFYStr set to true, so both parts are filled, and rejoins
        /// them with "-"; an empty input returns an empty string.
        /// </summary>
        public static string TransformFYStrToLanguage(ConnectionSelf Self, string SweFYstr)
        {
            string Result_ = "";
            string startStr;
            string endStr;
            if (((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SweFYstr, "")) != 0))
            {
                TAuditApplicationConnection.SplitFYStrToDate(Self, true, SweFYstr, out startStr, out endStr);
                Result_ = ((startStr + "-") + endStr);
            }
            return Result_;
        }


        /// <summary>
        /// The methods from here to the static constructor hand the instance or Self to the
        /// matching TObjectHelper method and return its result unchanged.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(ConnectionSelf Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(ConnectionSelf Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(ConnectionSelf Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(ConnectionSelf Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(ConnectionSelf Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(ConnectionSelf Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(ConnectionSelf Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the class constructor of AppConnectionUnit.Units.AppConnectionUnit to run before
        /// any member of this class is used.
        /// </summary>
        static TAuditApplicationConnection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppConnectionUnit.Units.AppConnectionUnit).TypeHandle);
        }
    }

};//namespace

namespace AppConnectionUnit.Units
{
    using System;
    using Borland.Vcl;
    using Borland.Delphi;
    using System.Reflection;


    public partial class AppConnectionUnit
    {
    }
}
