using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using AppConnectionUnit;
using AuditAppUnit;
using Borland.Vcl;
using CompDataUnit;
using CyveviaSystemTypes;
using CYVEVIAMessagesUnit;
using OptionsUnit;
using ReCustomerinfoUnit;
using Xunit;
using Global = AuditAppUnit.Units.AuditAppUnit;

// 001 TAuditApp, the abstract application, started as the program starts it (Host001: 073's WPF AuditApp does not run on
// Mono), behind the refusing licence stand-in: an unlicensed run is a demo, which may not save.
[Collection("Licence")]
public class AuditApp001Tests : IDisposable
{
    // The bureau (the outside "Klient" program) as connected: it keeps the state asked for
    class Bureau : TigerConnectionUnit.TReTigerConnection
    {
        protected override void SetServerState(tiTigerConnectionUnit.TServerState v) => typeof(tiTigerConnectionUnit.TTigerConnection).GetField("FServerState", Any).SetValue(this, v);
    }

    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    static readonly Host001.MainForm Form = Host001.Form;
    static readonly Tests.Answers Msgs = new Tests.Answers();
    static TAuditApp app;
    CustomerInfoUnit.TCustomerInfo other = TMEPGlobal.GetInstance().CustomerInfo;
    public void Dispose() { TMEPMessages.SetInterface(null); TMEPGlobal.GetInstance().CustomerInfo = other; }

    static object Call(string name, params object[] args) => typeof(TAuditApp).GetMethod(name, Any).Invoke(app, args);
    static string Temp(string ext) => Path.Combine(Path.GetTempPath(), "re-" + Guid.NewGuid().ToString("N") + ext);
    static string[] Backups() { string m = TAuditApp.GetAutoStoreFilePathMask(false); return Directory.GetFiles(Path.GetDirectoryName(m), Path.GetFileName(m)); }
    static void LastAutoStore(DateTime t) => typeof(TAuditApp).GetField("FTimeLastAutoStore", Any).SetValue(app, (Borland.Delphi.TDateTime)t);
    static TStringList List(params string[] s) { var l = new TStringList(); foreach (var x in s) l.Add(x); return l; }

    static TAuditApp App()
    {
        TMEPMessages.SetInterface(Msgs);
        Msgs.Answer = TAskMsgResult.Cancel; // e.g. "are other copies running under this name?" (a marker left by an ended run)
        app = Host001.Start();
        app.DeleteAll(false);
        app.DeleteAutoStoreFiles(false);
        Msgs.Codes.Clear(); Form.Events.Clear();
        return app;
    }

    [Fact]
    public void Start_WithoutTheBureau_ConnectsStandAloneWithoutAnError()
    {
        App();
        Call("ConnectTiger"); // as Init does at every start
        Assert.DoesNotContain(851, Msgs.Codes);
    }

    [Fact]
    public void NewDocument_IsNotStartedHereWhileTheBureauIsConnected_AndClosingTheFileShowsTheStartPage()
    {
        var a = App();
        var flags = BureauFlagManagerUnit.TBureauFlagManager.GetInstance();
        flags.SetIsBureauConnected(true);
        try { Assert.False(a.NewAppDocument()); } // new files start from the bureau, unless the user says Yes
        finally { flags.SetIsBureauConnected(false); }
        Assert.Null(a.ActiveStorageUnit);
        Assert.Empty(Form.Events);
        a.ForceActiveStorageUnit.AnythingChanged = true;
        a.DeleteAll(true);
        Assert.Null(a.ActiveStorageUnit);
        Assert.True(Form.ShowStartPage);
    }

    [Fact]
    public void NewDocument_IsMadeFromTheInstallationsTemplates_WhenTheUserClosesTheGuide()
    {
        var a = App();
        Assert.True(a.NewAppDocument()); // the template guide (no body in the repository) is closed without choices
        var s = a.ActiveStorageUnit;
        Assert.Equal("StdAuditTemplateIsa.dat", s.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateFileName));
        Assert.NotNull(MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(s, "10")); // the country's step bank filled the template
        Assert.True(s.AccountRowModelManager.IsTemplateLoaded()); // AB_20xx.arm
        Assert.False(Form.ShowStartPage);
        Assert.Contains("TemplateGuide_NewATG:", Form.Events[0]);
        Assert.Contains("NewDocument:", Form.Events[1]);
    }

    [Fact]
    public void Save_IsRefusedInTheDemo_AndNoFileIsWritten()
    {
        var a = App();
        a.ForceActiveStorageUnit.AnythingChanged = true;
        string file = Temp(".wka");
        a.ActiveStorageUnit.FileName = file;
        Assert.False(a.WriteAll(true, false, a.ActiveStorageUnit, false));
        Assert.False(File.Exists(file));
        Assert.False((bool)Call("FS_OkToWrite", a.ActiveStorageUnit.StorageUnit));
        Assert.True(TMEPGlobal.GetInstance().CustomerInfo.DemoActive);
    }

    /// <summary>File > Save As on a new file (073's SaveAsCommand, offered where the start is not the print-only version),
    /// refused in the demo, then File > Close (its CloseStorageUnitCommand, the file not saved): the start page comes back
    /// and another file opens.</summary>
    [Fact]
    public void Close_AfterARefusedSaveAs_ShowsTheStartPage_AndAnotherFileOpens()
    {
        var a = App();
        TMEPGlobal.GetInstance().CustomerInfo = Host001.Licence();
        Assert.True(a.NewAppDocument());
        Assert.False(a.WriteAll(false, false, a.ActiveStorageUnit, true));
        Msgs.Answer = TAskMsgResult.AskMsgResultNo;
        if (a.OkToDeleteAll()) a.DeleteAll(true);
        Assert.Null(a.ActiveStorageUnit);
        Assert.True(Form.ShowStartPage);
        Assert.True(a.NewAppDocument());
    }

    /// <summary>File > Close on a changed template file (the template menu's state), Cancel pressed in its "save as a template?"
    /// box: the file and its open page stay.</summary>
    [Fact]
    public void Close_OfAChangedTemplateFile_KeepsItsPageOpen_WhenTheUserCancels()
    {
        var a = App();
        TMEPGlobal.GetInstance().CustomerInfo = Host001.Licence();
        var s = a.ForceActiveStorageUnit;
        s.AnythingChanged = true;
        a.MenuState = TMenuState.msTemplateFileActive;
        var page = s.AuditManager.InsertAccountsBalancesModel();
        Form.ShowView(page, null); // 073's ShowAccountBalanceViewCommand
        var shown = new List<string>();
        try { Assert.False(Tests.Sie001Tests.Answering(() => a.OkToDeleteAll(), shown)); } // the box closed: Cancel
        finally { a.MenuState = TMenuState.msNormalFileActive; }
        Assert.Single(shown);
        Assert.Same(page, Form.Model);
        Assert.Same(s, a.ActiveStorageUnit);
    }

    [Fact]
    public void ChangedFile_IsAutoStoredOnlyOnceTheIntervalHasPassed()
    {
        var a = App();
        TOptions.GetInstance().SetAutoStoreMin(1);
        a.ForceActiveStorageUnit.AnythingChanged = true;
        Func<int> attempts = () => (int)typeof(TAuditApp).GetField("NoOfAutoStorageAttempts", Any).GetValue(a);
        int before = attempts();
        LastAutoStore(DateTime.Now);
        Call("CheckTimeToAutoStore");
        Assert.Equal(before, attempts());
        LastAutoStore(DateTime.Now.AddMinutes(-2));
        Call("CheckTimeToAutoStore");
        Assert.NotEqual(before, attempts());
        Assert.True(a.AnythingChanged); // the user's own file is still unsaved
        a.AnythingChanged = false;
        LastAutoStore(DateTime.Now.AddMinutes(-2));
        before = attempts();
        Call("CheckTimeToAutoStore"); // nothing changed: nothing to store
        Assert.Equal(before, attempts());
    }

    [Fact]
    public void ChangedFile_IsAutoStoredWhole_AndTheBackupIsReadBackAtTheNextStart()
    {
        var a = App();
        a.NewAppDocument();
        Func<AuditStorageUnit.TAuditStorageUnit, MvModelUnit.TStrMd> note = s => (MvModelUnit.TStrMd)Tests.Audit001.Item(s,
            nameof(MvPlanningUnit.TMvPreparationMeetingModel)).FormDataNeeded().FindModel("significant-event-text");
        note(a.ActiveStorageUnit).Value = "Inventory count";
        Assert.True(a.AnythingChanged);
        TOptions.GetInstance().SetAutoStoreMin(1);
        LastAutoStore(DateTime.Now.AddMinutes(-2));
        Call("CheckTimeToAutoStore"); // the demo may not save, but the backup is written
        Assert.Single(Backups());
        a.DeleteAll(false);
        TMEPGlobal.GetInstance().CustomerInfo = Host001.Licence(); // a start that is not the print-only version (which reads no backup)
        Msgs.Answer = TAskMsgResult.Ok__;
        var found = new object[] { null };
        Assert.True((bool)Call("OkToReadAutoStoreFiles", found));
        Call("ReadAutoStoreFiles", found[0]);
        Assert.Equal(new[] { 189 }, Msgs.Codes);
        Assert.Equal("Inventory count", note(a.ActiveStorageUnit).Value);
        Assert.Equal("", a.ActiveStorageUnit.FileName); // the user saves it under a name of their own
    }

    [Fact]
    public void BackupFoundAtStart_IsDeleted_WhenTheUserDeclinesIt()
    {
        var a = App();
        File.WriteAllText(TAuditApp.GetAutoStoreFilePathMask(7, false), "x");
        var found = new object[] { null };
        Assert.False((bool)Call("OkToReadAutoStoreFiles", found)); // the program's start, refused by the licence: print-only, nothing asked
        Assert.Empty(Msgs.Codes);
        Assert.Empty(Backups());
        File.WriteAllText(TAuditApp.GetAutoStoreFilePathMask(7, false), "x");
        TMEPGlobal.GetInstance().CustomerInfo = Host001.Licence(); // a start that is not the print-only version asks
        Assert.False((bool)Call("OkToReadAutoStoreFiles", found));
        Assert.Equal(new[] { 189 }, Msgs.Codes);
        Assert.Empty(Backups());
        Assert.Null(found[0]);
    }

    [Fact]
    public void FailedAutoStore_PutsThePreviousBackupBack_AndTellsTheUser()
    {
        var a = App();
        var unit = a.ForceActiveStorageUnit;
        int id = unit.StorageUnit.Id;
        File.WriteAllText(TAuditApp.GetAutoStoreFilePathMask(id, true), "previous");
        a.RestoreAutoStoreBackupFile(unit);
        Assert.Equal("previous", File.ReadAllText(TAuditApp.GetAutoStoreFilePathMask(id, false)));
        Assert.Equal(new[] { 88 }, Msgs.Codes);
        unit.AutoWriteFailed = true; // flagged after repeated failures: no more messages
        a.RestoreAutoStoreBackupFile(unit);
        Assert.Equal(new[] { 88 }, Msgs.Codes);
    }

    class Reader : StorageTypes.IReadManager
    {
        public StorageTypes.TStorageMetaData Md;
        public StorageTypes.TStorageMetaData GetMetaData() => Md;
        public StorageTypes.TArchiveStatus GetArchiveStatus() => default(StorageTypes.TArchiveStatus); public int GetEntriesCount() => 0;
        public StorageTypes.TStorageReadEntry GetEntry(int i) => null; public void ReadEntry(StorageTypes.TStorageReadEntry e, object i) { } public void ReadEntry(int i, object o) { }
        public void CreateEntriesWithClass(string id, Type c, TObjectList l, out StorageXmlIndexUnit.IXMLFileType d) { d = null; } public void Close() { }
    }

    [Fact]
    public void CheckedOutFile_IsRefused_UnlessTheUserOpensItOnlyToLook()
    {
        var a = App();
        var unit = a.ForceActiveStorageUnit;
        var md = new StorageTypes.TStorageMetaData();
        md["CheckedOut"] = "True"; md["Handläggare"] = "Anna"; md["FileVersion"] = a.Version.Internal.ToString();
        var e = Assert.Throws<TargetInvocationException>(() => Call("FS_PreRead", new Reader { Md = md }, unit.StorageUnit));
        Assert.Contains("Anna", e.InnerException.Message);
        Assert.False(unit.CheckedOut);
        a.OpenCheckedOutFiles = true;
        Msgs.Answer = TAskMsgResult.Yes;
        Call("FS_PreRead", new Reader { Md = md }, unit.StorageUnit);
        Assert.True(unit.CheckedOut);
        a.OpenCheckedOutFiles = false;
    }

    [Fact]
    public void SessionLock_IsHeldWhileTheProgramRuns_SoAnotherStartDoesNotClearThisSession()
    {
        App(); // the start made this session's lock file and holds it (another start deletes only locks it can delete)
        string own = CyveviaSystemUtils.TFileUtils.GetTempPath("SessionLocks", true) + CyveviaSystemUtils.TFileUtils.SessionSubPath + ".~L~";
        Assert.True(File.Exists(own));
        Assert.False(Borland.Vcl.Units.SysUtils.DeleteFile(own));
        Assert.True(File.Exists(own));
    }

    [Fact]
    public void NetworkMarkerOfTheUser_IsMadeAtStart_AndAnotherCopysMarkerStopsTheStart_UnlessTheUserSaysItIsGone()
    {
        var a = App(); // the stand-in licence allows the network (no user count)
        string marker = TMEPGlobal.GetInstance().StartPath + "NW" + TMEPGlobal.GetInstance().UserName + ".RE$";
        Assert.True(File.Exists(marker));
        a.RemoveNetWorkFile();
        Assert.False(File.Exists(marker));
        File.WriteAllText(marker, ""); // another copy runs under this user name
        var names = Activator.CreateInstance(typeof(TAuditApp).Assembly.GetType("AuditAppUnit.FileNameOptions", true));
        names.GetType().GetField("FileNameHead").SetValue(names, TMEPGlobal.GetInstance().ApplicationId);
        Func<bool> exists = () => (bool)typeof(TAuditApp).GetMethod("NetworkUserFileExists", Any).Invoke(null, new[] { app, names, false });
        Msgs.Answer = TAskMsgResult.Yes;
        Assert.True(exists());
        Assert.True(File.Exists(marker));
        Msgs.Answer = TAskMsgResult.No;
        Assert.False(exists());
        Assert.False(File.Exists(marker));
    }

    [Fact]
    public void NormalExit_RemovesTheNetworkMarker_SoTheNextStartAsksNoQuestion()
    {
        App();
        Host001.Restart();
        Assert.DoesNotContain(10002, Msgs.Codes); // "other copies loaded with the same user name?"
    }

    [Fact]
    public void HelpAbout_OpensFromTheStart_AndTheMailSettingsAreKeptAtTheEnd_AndReadAtTheNextStart()
    {
        Func<SMTP_MailClientUnit.TSmtp_MailClient> smtp = () => (SMTP_MailClientUnit.TSmtp_MailClient)MailManagerUnit.TMailManager.GetInstance().GetMailClient(SMTP_MailClientUnit.TSmtp_MailClient.ClientGuid);
        string user = Guid.NewGuid().ToString("N"); // new each run: the user's settings outlive the test run
        App().About();
        smtp().Properties.Username = user;
        Host001.Restart().About();
        Assert.Equal(user, smtp().Properties.Username);
    }

    [Fact]
    public void PrintOnlyVersion_QuitsWithoutAskingToSave()
    {
        var a = App();
        a.ForceActiveStorageUnit.AnythingChanged = true; // a full version asks whether to save (a message box)
        Assert.True(((ReCustomerinfoUnit.TReCustomerInfo)TMEPGlobal.GetInstance().CustomerInfo).PrintOutVersion); // the program's start: the licence was refused
        Assert.True(a.OkToQuit());
    }

    [Fact]
    public void FailedLicenceCheck_SwitchesToThePrintOnlyVersion_WithoutUnlockingAnything()
    {
        App();
        var info = Host001.Licence();
        Assert.False(info.PrintOutVersion);
        Assert.True(info.CheckLicense());
        Assert.True(info.PrintOutVersion);
        Assert.Contains(2454, Msgs.Codes);
        Assert.True(info.DemoActive);
        Assert.False(info.MultiUser);
        Assert.False(info.AddOnActive("C10308"));
    }

    [Fact]
    public void TigerMacro_ReadsTheClientSwitches_AndOpensTheFileNamedByD()
    {
        var a = App();
        var old = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger;
        var bureau = new Bureau { ServerState = tiTigerConnectionUnit.TServerState.tssWmsAvailable };
        string file = Temp(".wka");
        try { a.ExecuteTigerMacro(List("/C42", "/SE3", "/PE2023-01-01-2023-12-31", "/ST7", "/D" + file)); }
        finally { TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger = old; tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = old; }
        Assert.Equal("42", a.CurrentClientIDS.Klient_Id);
        Assert.Equal("3", a.CurrentClientIDS.TgService_id);
        Assert.Equal("2023-01-01-2023-12-31", a.CurrentClientIDS.TgPeriod_id);
        Assert.Equal("7", a.CurrentClientIDS.TgStage_id);
        Assert.Equal(new[] { 0x26e8 }, Msgs.Codes); // the file is looked for (it is gone); no new file for the client
        Assert.Null(a.ActiveStorageUnit);
    }

    [Fact]
    public void TigerMacro_DoesNothingButTellTheUser_WithoutTheBureau()
    {
        var a = App();
        a.CurrentClientIDS.Klient_Id = "17";
        a.ExecuteTigerMacro(List("/C42"));
        Assert.Equal(new[] { 1448 }, Msgs.Codes);
        Assert.Equal("", a.CurrentClientIDS.Klient_Id);
        Assert.Null(a.ActiveStorageUnit);
    }

    /// <summary>Converting the audit files to the bureau's clients (TReTigerConnection.ConvertAuditToClient) on a changed file: without
    /// the bureau the user is told and the file stays open; with it, Cancel to "Filen är inte lagrad. Vill du spara?" keeps it open too.</summary>
    [Fact]
    public void ConvertAuditToClient_KeepsTheOpenFile_WithoutTheBureau_OrWhenTheUserCancels()
    {
        var a = App();
        TMEPGlobal.GetInstance().CustomerInfo = Host001.Licence(); // not the print-only version, which closes without asking
        var s = a.ForceActiveStorageUnit;
        s.AnythingChanged = true;
        TigerConnectionUnit.TReTigerConnection.ConvertAuditToClient(TigerConnectionUnit.TReTigerConnection.gt.bnz, null);
        Assert.Same(s, a.ActiveStorageUnit);
        var old = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger;
        var bureau = new Bureau { ServerState = tiTigerConnectionUnit.TServerState.ssConnected };
        try { TigerConnectionUnit.TReTigerConnection.ConvertAuditToClient(TigerConnectionUnit.TReTigerConnection.gt.bnz, null); }
        finally { TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger = old; tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = old; }
        Assert.Equal(new[] { 1448, 0x31a }, Msgs.Codes);
        Assert.Same(s, a.ActiveStorageUnit);
    }

    static AppCommandInstanceUnit.TApplicationCommandInstance Command(string file, string folder = "") =>
        new AppCommandInstanceUnit.TApplicationCommandInstance("RenbenorRevision", "2019.4", "Goto", "BAS", "g1", "", "", file, folder, 0, "", "", 0, 0, "", false);

    [Fact]
    public void GotoCommand_IsRefusedOnceAfterABackupWasOpened_ThenReportsAFileItCannotLoad()
    {
        var a = App();
        var goTo = (AppCommandsUnit.TApplicationCommandBase)Activator.CreateInstance(typeof(TAuditApplicationConnection).GetNestedType("TGotoCommand", Any));
        a.AutoStoredFileOpen = true;
        goTo.Execute(Command(Temp(".wka")));
        Assert.Equal(new[] { 1842 }, Msgs.Codes);
        Assert.False(a.AutoStoredFileOpen);
        Msgs.Codes.Clear();
        goTo.Execute(Command(Temp(".wka")));
        Assert.Equal(new[] { 0x26e8, 1840 }, Msgs.Codes);
    }

    [Fact]
    public void GotoCommandForAnotherFile_ReportsItCouldNotLoadIt_WhenTheUserKeepsTheOpenBureauFile()
    {
        var a = App();
        TMEPGlobal.GetInstance().CustomerInfo = Host001.Licence();
        var open = a.ForceActiveStorageUnit;
        open.IsBureauFile = true;
        open.AnythingChanged = true;
        var goTo = (AppCommandsUnit.TApplicationCommandBase)Activator.CreateInstance(typeof(TAuditApplicationConnection).GetNestedType("TGotoCommand", Any));
        goTo.Execute(Command(Temp(".wka"))); // "the file is not saved, save it?": Cancel
        Assert.Equal(new[] { 0x31a, 1840 }, Msgs.Codes);
    }

    [Fact]
    public void GotoSentByAnotherProgramThroughTheConnectionServer_OpensTheFileAsTheClientsBureauFile()
    {
        var a = App();
        a.NewAppDocument();
        TOptions.GetInstance().SetAutoStoreMin(1);
        LastAutoStore(DateTime.Now.AddMinutes(-2));
        Call("CheckTimeToAutoStore"); // a whole audit file on disk (the demo may not save)
        string file = Temp(".wka");
        File.Move(Backups()[0], file);
        a.DeleteAll(false);
        string version, other; // the version the bureau program asks the server for
        WelveDor.TCyveviaApplications.GetPossibleVersions("RenbenorRevision", "", 0, 0, file, out version, out other);
        var goTo = new AppConnectionServerNetToComAPI.ApplicationCommandParametersClass { FilePath = file, ClientGuid = "{C1}" };
        var flags = BureauFlagManagerUnit.TBureauFlagManager.GetInstance();
        flags.SetIsBureauConnected(true);
        try
        {
            new AppConnectionServerNetToComAPI.ApplicationConnectionClass().ExecuteCommand("RenbenorBokslut", version, 0, 2, "Goto", goTo); // another program's id
            new AppConnectionServerNetToComAPI.ApplicationConnectionClass().ExecuteCommand("RenbenorRevision", version, 0, 2, "Goto", goTo);
            Assert.Null(a.ActiveStorageUnit);
            CSharpApplicationEventsUnit.TCSharpMultiCaster.GetInstance().IdleDispatcher(null, EventArgs.Empty); // the program's idle (073's dispatcher)
        }
        finally { flags.SetIsBureauConnected(false); }
        Assert.Equal(file, a.ActiveStorageUnit.FileName);
        Assert.True(a.ActiveStorageUnit.IsBureauFile);
        Assert.Equal("{C1}", a.CurrentClientIDS.Klient_Id);
    }

    [Fact]
    public void Connection_MatchesTheOpenFileInAnyCase_UnlessANewFileIsAsked()
    {
        var a = App();
        var self = TAuditApplicationConnection.ConnectionSelf.bob;
        Assert.True(TAuditApplicationConnection.EmptyApplication(self));
        Assert.False(TAuditApplicationConnection.MatchingCommand(self, Command("/x/Kund.wka")));
        a.ForceActiveStorageUnit.FileName = "/x/KUND.wka";
        Assert.True(TAuditApplicationConnection.MatchingCommand(self, Command("/x/Kund.wka")));
        Assert.False(TAuditApplicationConnection.MatchingCommand(self, Command("/x/Kund.wka", "/x/ny")));
        Assert.False(TAuditApplicationConnection.MatchingCommand(self, Command("/x/Annan.wka")));
    }

    [Fact]
    public void PluginRegistration_JoinsTheAuditModelsViewsAndExtenders()
    {
        App(); // Init registers them (TRegisterNeededDelphiClasses.Run)
        var models = MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance);
        Assert.NotNull(models.FindRegisterdModel("TMvFundamentalDataModel"));
        Assert.NotNull(AuditMvViewUnit.TAuditMvView.GetFormMdType("TMvFundamentalDataModel"));
        string id = AttachedFileExtenderUnit.TAttachedFilesExtender.GetUniqueExtenderId(AttachedFileExtenderUnit.TAttachedFilesExtender.Meta.Instance);
        Assert.IsType<AttachedFileExtenderUnit.TTAttachedFilesExtenderFactory>(models.FindRegisterdExtenderFactory(id));
    }

    [Fact]
    public void Options_AreWritten_AndReadBackByTheNextStart()
    {
        App();
        string dir = Path.GetTempPath();
        var o = new TOptions();
        o.SetAutoStoreMin(7);
        o.SetSavePath(dir);
        o.SetUseKlientRegister(true);
        var next = new TOptions();
        Assert.Equal(7u, next.GetAutoStoreMin());
        Assert.Equal(dir, next.GetSavePath(false));
        Assert.True(next.GetUseKlientRegister());
        o.SetUseKlientRegister(false);
    }

    [Fact]
    public void SavePathThatIsGone_FallsBackToTheProgramFolder_AndTheAnalyticsIdIsKept()
    {
        App();
        var o = new TOptions();
        o.SetSavePath(Temp(""));
        Assert.Equal(TMEPGlobal.GetInstance().ProgramPath, o.GetSavePath(false));
        string id = o.GetAnalytic_UserId();
        Assert.False(string.IsNullOrEmpty(id));
        Assert.Equal(id, new TOptions().GetAnalytic_UserId());
    }

    // A file whose year ends before 2016: the audit report page's button starts AvvikRB.exe (002) from the program's
    // QualifiedOpinion folder with the file's company data; the user ticks its spell check and presses its "Spara och stäng"
    // (xdotool clicks the controls' own X windows, which Mono names after their text) and the file holds the texts it wrote;
    // opened again, AvvikRB shows the answers saved the first time, and closing it keeps them
    [Fact]
    public void QualifiedOpinion_YearBefore2016_ThePagesButtonRunsAvvikRB_AndItsSavedTextsReachTheFile()
    {
        App();
        var s = Tests.Audit001.NewFile();
        TCompData.SetFirmName(s, "Test AB");
        TCompData.SetCompanyIdNo(s, "556677-8899");
        TCompData.SetFinancialYear(s, "2015-01-01", "2015-12-31");
        var page = (AuditReportSveFrameUnit.TAuditReportSveFrame)Tests.MvPages001Tests.Open(s, nameof(AuditReportSveDocumentUnit.TMvAuditReportSveModel)).Gui;
        MvModelUnit.TMd q = null;
        foreach (string click in new[] { "Aktivera stavningskontroll", "" })
        {
            var press = new Thread(() => page.QualifiedOpininionButton.Click()) { IsBackground = true }; // it waits for AvvikRB's kit.dat
            press.Start();
            string button = "";
            for (int i = 0; i < 60 && button == ""; i++, Thread.Sleep(500))
                button = Run("xdotool", "search --onlyvisible --name \"^Spara och st\"").Split('\n')[0];
            if (click != "")
                Run("xdotool", "search --onlyvisible --name \"^" + click + "\" mousemove --window %1 5 5 click 1");
            Run("xdotool", "mousemove --window " + button + " 10 10 click 1");
            Assert.True(press.Join(30000), "AvvikRB did not close");
            q = MvUtilsUnit.TMvUtil.GetModel(s, "/root/years[1]/report-data/audit-report-data/qualified-opininion");
            Assert.Contains("<section_0_SpellCheck>true</section_0_SpellCheck>", ((MvModelUnit.TStrMd)q.FindModel("user-input", false)).Value);
        }
        Assert.Empty(Msgs.Codes);
        Assert.Equal("Jag har utfört en revision av årsredovisningen för Test AB för år 2015.", ((MvModelUnit.TStrMd)q.FindModel("m17-textblock", false)).Value);
        Assert.True(page.QualifiedOpininion_CheckBox.Checked && ((MvModelUnit.TBoolMd)q.FindModel("use-qualified-opininion-chkbox", false)).Value);
    }

    // AvvikRB ended before its window closed (the user ends it, or it stops on an error) writes no kit.dat: the page's
    // button returns once it has ended, and nothing is read into the file
    [Fact]
    public void QualifiedOpinion_AvvikRBEndedWithoutItsKitFile_TheButtonReturns()
    {
        App();
        var s = Tests.Audit001.NewFile();
        TCompData.SetCompanyIdNo(s, "556677-8899");
        TCompData.SetFinancialYear(s, "2015-01-01", "2015-12-31");
        var page = (AuditReportSveFrameUnit.TAuditReportSveFrame)Tests.MvPages001Tests.Open(s, nameof(AuditReportSveDocumentUnit.TMvAuditReportSveModel)).Gui;
        var press = new Thread(() => page.QualifiedOpininionButton.Click()) { IsBackground = true };
        press.Start();
        string avvik = "";
        for (int i = 0; i < 60 && avvik == ""; i++, Thread.Sleep(500))
            avvik = Run("pgrep", "-P " + Process.GetCurrentProcess().Id + " -f AvvikRB.exe").Split('\n')[0];
        Process.GetProcessById(int.Parse(avvik)).Kill();
        Assert.True(press.Join(30000), "the page still waits for AvvikRB's kit.dat");
        Assert.False(page.QualifiedOpininion_CheckBox.Checked);
    }

    /// <summary>A program's output, once it has ended.</summary>
    internal static string Run(string exe, string args)
    {
        var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true });
        string o = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return o;
    }

    [Fact]
    public void TransactionAnalysis_IsStartedWithTheImportedSieFile_ElseTheUserIsToldWhy()
    {
        var a = App();
        var s = a.ForceActiveStorageUnit;
        RunTA_Unit.TRunTA.Execute(s);
        TCompData.SetFileImport_FileName(s, Temp(".se"));
        RunTA_Unit.TRunTA.Execute(s);
        string dir = Temp(""), sie = Path.Combine(dir, "a.bks"), seen = Path.Combine(dir, "args");
        Directory.CreateDirectory(dir);
        File.WriteAllText(sie, "");
        TCompData.SetFileImport_FileName(s, sie);
        RunTA_Unit.TRunTA.Execute(s);
        Assert.Equal(new[] { 1455, 1456, 1457 }, Msgs.Codes);

        File.WriteAllText(Path.Combine(dir, "ta.sh"), "#!/bin/sh\necho \"$@\" > \"" + seen + "\"\n");
        Process.Start("chmod", "+x \"" + Path.Combine(dir, "ta.sh") + "\"").WaitForExit();
        const string key = "Software\\Renbenor Juridik\\Klientregister\\Transaktionsanalys";
        using (var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key)) { k.SetValue("ExecPath", Path.Combine(dir, "ta.sh")); k.SetValue("StartPath", dir); }
        try { RunTA_Unit.TRunTA.Execute(s); }
        finally { Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(key); }
        for (int i = 0; i < 50 && !File.Exists(seen); i++) Thread.Sleep(100);
        Assert.Equal(TMEPGlobal.GetInstance().UserName + " /ReBokslutFile" + sie, File.ReadAllText(seen).Trim());
    }
}
