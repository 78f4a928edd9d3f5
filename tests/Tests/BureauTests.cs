using System;
using System.IO;
using Borland.Delphi;
using Borland.Vcl;
using BureauServerTalkUnit;
using LoggerUnit;
using PeriodDescriptionUnit;
using TigerCommandLineParametersUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 070: the bureau register (command line, log, periods).</summary>
  public class BureauTests
  {
    [Fact]
    public void CommandLineIsReadFromItsSwitches_AndBuiltWithQuotedValues()
    {
      var cmds = new TStringList();
      foreach (var c in new[] { "/C\"42\"", "/PE\"2023-01-01-2023-12-31\"", "/ST7", "/#AI=5", "/_StartInBackground" }) cmds.Add(c);
      var p = new TTigerCommandLineParameters(cmds);
      Assert.Equal("42", p.Klient_Id);
      Assert.Equal("2023-01-01-2023-12-31", p.Period_Id);
      Assert.Equal("7", p.Stage_Id);
      Assert.Equal("5", p.Admin_Id);
      Assert.True(p.StartInBackground);
      Assert.False(p.StartFileImport);
      Assert.True(TTigerCommandLineParameters.isValidCommands(cmds));
      var none = new TStringList(); none.Add("/ST7"); none.Add("/debug");
      Assert.False(TTigerCommandLineParameters.isValidCommands(none));

      p.Klient_Id = "7";
      p.UserName = "ann";
      Assert.Equal(" \"ann\" /C\"7\"", p.GetParameters());
      Assert.Equal("", p.GetParameters());
    }

    [Fact]
    public void PeriodDescriptionRoundTrips_AndShortens()
    {
      string d = TPeriodDescriptionHelper.ToPeriodDescription(new TDateTime(2023, 7, 1), new TDateTime(2024, 6, 30));
      Assert.Equal("2023-07-01-2024-06-30", d);
      TDateTime s, e;
      TPeriodDescriptionHelper.FromPeriodDescription(d, out s, out e);
      Assert.Equal(new TDateTime(2024, 6, 30), e);
      Assert.Equal("230701-240630", TPeriodDescriptionHelper.ToShortPeriodDescription(d));
      Assert.True(TPeriodDescriptionHelper.IsPeriodInsideDates(d, (TDateTime)0, new TDateTime(2024, 12, 31)));
      Assert.Equal("", TPeriodDescriptionHelper.ToPeriodDescription((TDateTime)0, e));
    }

    [Fact]
    public void LogIsWrittenOnlyWhenItsFolderExists()
    {
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TelroVo SE", "Bureau", "Logs");
      string app = "pg-" + Guid.NewGuid().ToString("N");
      if (Directory.Exists(folder)) Directory.Delete(folder, true);
      TLogger.InitLog(TLogger.dn.lk, app, "(pg) ", 100, 5);
      TLogger.Log(TLogger.dn.lk, "not written");
      Assert.False(File.Exists(Path.Combine(folder, app + ".log")));
      Directory.CreateDirectory(folder);
      TLogger.Log(TLogger.dn.lk, "opened %s", "file.cyv");
      Assert.Contains("(pg) opened file.cyv", File.ReadAllText(Path.Combine(folder, app + ".log")));
    }

    [Fact]
    public void BureauServerTalk_FailsWithItsMessage_WhenTheComServerIsNotInstalled()
    {
      var e = Assert.Throws<Exception>(() => TBureauBasicFacadeTalk.GetInstance().AdministratorLogin("ADM", "secret"));
      Assert.Contains("InitBureauErrorStr", e.Message);
      Assert.Throws<Exception>(() => TBureauOperationFacadeTalk.GetInstance().IsBureauFile("a.cyv"));
      Assert.False(TBureauFacadeHandler.GetInstance().HandleComException(new Exception("other")));
    }

    [Fact]
    public void ClientInfoKeepsOneStatusPerStage_AndOnePhoneIdPerType()
    {
      var info = new TiClientInfoUnit.TTiClientInfo();
      info.AddStageId(-4, -1);
      info.AddStageId(-4, -10);
      info.SetStatusId(-6, -5); // an unknown stage is not added
      Assert.Equal(-10, info.GetStatusId(-4));
      Assert.Equal(0, info.GetStatusId(-6));
      int stage, status;
      Assert.False(info.GetStageIdAndStatusId(1, out stage, out status));
      info.DelStageId(-4);
      Assert.False(info.GetStageIdAndStatusId(0, out stage, out status));
      info.set_PhoneNumberId(-5, "a");
      info.set_PhoneNumberId(-5, "b");
      Assert.Equal("b", info.get_PhoneNumberId(-5));
    }

    class YesToAll : CYVEVIAMessagesUnit.IMEPMessages
    {
      public CYVEVIAMessagesUnit.TAskMsgResult AskMsg(int c, string m, string a, CYVEVIAMessagesUnit.TAskMsgBtn b, string h, CYVEVIAMessagesUnit.TAskMsgDefaultBtn d, bool s, ref bool dont) { return CYVEVIAMessagesUnit.TAskMsgResult.Yes; }
      public void ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind k, int c, string m, string a, string h, bool s, ref bool dont) { }
    }

    [Fact]
    public void TigerConnection_RefusesTheBureau_WhenItsComServerIsMissing()
    {
      var old = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger;
      var tiger = new tiTigerConnectionUnit.TTigerConnection();
      CYVEVIAMessagesUnit.TMEPMessages.SetInterface(new YesToAll());
      try { Assert.False(tiger.AskTryConnectToBureau()); }
      finally { CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = old; }
      Assert.Equal(tiTigerConnectionUnit.TServerState.ssNoConnection, tiger.ServerState);
      Assert.False(tiger.Login());
    }
  

    // The bureau server's check list facade, as the server answers: one operation type, a parent step with a child.
    class Op : BureauServerNetToComAPI.IBureauOperationBase
    {
      public int Id { get; set; } public bool IsChecked { get; set; } public bool IsTemplate { get; set; } public bool IsActivated { get; set; } = true;
      public string Name { get; set; } public string ClosingDate { get; set; } public string CommentedDate { get; set; } public string Comment { get; set; } public string ToolTip { get; set; }
      public BureauServerNetToComAPI.IBureauOperationAdministrator ClosedBy { get; set; } public BureauServerNetToComAPI.IBureauOperationAdministrator CommentedBy { get; set; }
      public object Children { get; set; } = new object[0, 1];
    }
    class OpType : BureauServerNetToComAPI.IBureauOperationType { public int Id { get { return 3; } } public bool PeriodBound { get { return true; } } public string Name { get { return "Bokslut"; } } }
    class StatusFacade : BureauServerNetToComAPI.IBureauOperationStatusFacade
    {
      public string Saved = ""; public Op Child = new Op { Id = 11, Name = "Avstämning" };
      public string GetLatestExceptionMessage() { return ""; }
      public string ClientGuid { get; set; } public string AdministratorSignature { get; set; } public int SystemTypeId { get; set; } public int OperationTypeId { get; set; }
      public object OperationTypes { get { return new object[,] { { new OpType() } }; } }
      public object Operations { get { return new object[,] { { new Op { Id = 10, Name = "Bokslut", IsTemplate = true, Children = new object[,] { { Child } } } } }; } }
      public string ClientNumber() { return "17"; } public string Name() { return "AB Test"; } public string Ssn() { return "5560001234"; }
      public bool SuggestFiscalYear(DateTime s, DateTime e) { return true; } public string CurrentFiscalYearName() { return "2023"; }
      public bool NextFiscalYearExists() { return false; } public bool PreviousFiscalYearExists() { return true; } public void MoveNextFiscalYear() { } public void MovePreviousFiscalYear() { }
      public bool SetOperationStatus(int id, bool s) { Saved += id + "=" + s + ";"; return true; }
      public bool SetOperationAdditionalInfo(int id, string c) { Saved += id + ":" + c + ";"; return true; }
      public bool SetCheckpointActivated(int id, bool a, ref string err) { return true; }
    }

    /// <summary>The check-list frame of client "g1", read from the fake server's facades.</summary>
    static void WithCheckList(StatusFacade fake, Action<BureauCheckListFrameUnit.TBureauCheckListFrame> test)
    {
      var h = TBureauFacadeHandler.GetInstance();
      var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
      Action<string, object> set = (f, v) => typeof(TBureauFacadeHandler).GetField(f, flags).SetValue(h, v);
      set("FOperationStatusFacade", fake);
      set("FBasicFacade", System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BureauServerNetToComAPI.BureauBasicFacadeClass)));
      set("FOperationFacade", System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BureauServerNetToComAPI.BureauOperationFacadeClass)));
      var old = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger;
      tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = new tiTigerConnectionUnit.TTigerConnection();
      try
      {
        var frame = new BureauCheckListFrameUnit.TBureauCheckListFrame(null);
        frame.Init(new BureauCheckListFrameUnit.TBureauChecklistSettings { ClientGuid = "g1" });
        test(frame);
      }
      finally
      {
        TCustomForm.ShowModalHook = null;
        tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = old;
        set("FOperationStatusFacade", null); set("FBasicFacade", null); set("FOperationFacade", null);
      }
    }

    [Fact]
    public void CheckListIsReadFromTheServer_ItemsTicked_AndNotesSaved()
    {
      var fake = new StatusFacade();
      WithCheckList(fake, frame =>
      {
        Assert.Equal("AB Test", frame.NameLabel.Caption);
        Assert.Equal(1, frame.OperationComboBox.Items.Count);
        Assert.Equal(2, frame.TreeView.Items.Count);
        TTreeNode parent = frame.TreeView.Items[0], child = frame.TreeView.Items[1];
        Assert.Equal(-1, parent.StateIndex); // a template has no check box
        Assert.Equal(1, child.StateIndex);
        frame.TreeView.Selected = child;
        ushort space = 32;
        frame.TreeViewKeyDown(frame.TreeView, ref space, default(TShiftState));
        Assert.Equal(2, child.StateIndex);
        Assert.Equal("11=True;", fake.Saved);

        var op = (BureauCheckListFrameUnit.TOperationBase)child.Data;
        TCustomForm.ShowModalHook = f => { ((TMemo)f.ActiveControl).Text = "klart"; ((BureauNotesFormUnit.TBureauNotesForm)f).OkButton.Click(); };
        Assert.True(BureauNotesFormUnit.TBureauNotesForm.ShowDlg(BureauNotesFormUnit.TBureauNotesForm.MetaClass.Instance, op, false));
        Assert.Equal("klart", op.Comment.TrimEnd());
        Assert.Contains("11:klart", fake.Saved);
      });
    }

    [Fact]
    public void CheckList_SendsNothing_WhenTheSpaceBarHitsAnInactiveItem()
    {
      var fake = new StatusFacade();
      fake.Child.IsActivated = false; // the server answers with the child step inactivated
      WithCheckList(fake, frame =>
      {
        TTreeNode child = frame.TreeView.Items[1];
        Assert.Equal(-1, child.StateIndex); // an inactive step has no check box
        frame.TreeView.Selected = child;
        ushort space = 32;
        frame.TreeViewKeyDown(frame.TreeView, ref space, default(TShiftState));
        Assert.Equal(-1, child.StateIndex);
        Assert.Equal("", fake.Saved); // its status on the server is left as it is
      });
    }

    [Fact]
    public void FileImport_ReadsTheFolder_AndValidatesEachFileBeforeTheImport()
    {
      string dir = Path.Combine(Path.GetTempPath(), "imp-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Path.Combine(dir, "sub"));
      foreach (var f in new[] { "a.cyv", "b.cyv", "c.txt", Path.Combine("sub", "d.cyv") }) File.WriteAllText(Path.Combine(dir, f), "x");
      var m = new FileImportManagerUnit.TFileImportManager(null);
      m.FilePath = dir;
      m.IncludeFileMask = "*.cyv";
      m.IncludeSubFolders = FileImportTypesUnit.TWizardAttributeSet.Visible; // not checked: this folder only
      m.ReadListOfFiles();
      Assert.Equal(2, m.FileList.Count);
      Assert.Throws<Exception>(() => m.ImportFiles(m, null)); // the reading events are required

      m.OnReadFile += delegate (FileImportManagerUnit.TFileImportManager s, string f, FileImportTypesUnit.TImportFileInfoItem i, ref bool x, ref FileImportTypesUnit.TFileImportStatus r, out string id, out string ssn, out string n, out tiCustomClientUnit.TPersonType t) { id = ssn = n = ""; t = default(tiCustomClientUnit.TPersonType); };
      m.OnGetClientData += delegate (FileImportManagerUnit.TFileImportManager s, tiCustomClientUnit.TtiCustomClient c, FileImportTypesUnit.TImportFileInfoItem i, ref bool x, ref FileImportTypesUnit.TFileImportStatus r) { };
      m.OnGetServiceStage += delegate (FileImportManagerUnit.TFileImportManager s, FileImportTypesUnit.TImportFileInfoItem i, string g, ref string d, out string p, out int sv, out int st, out int ns, out string a, out string c, out string u) { p = a = c = u = ""; sv = st = ns = 0; return false; };
      m.OnValidateFile += (s, f, i) => f.EndsWith("b.cyv") ? FileImportTypesUnit.TFileImportStatus.fisError : FileImportTypesUnit.TFileImportStatus.fisOk;
      int steps = 0;
      m.ImportFiles(m, delegate (FileImportManagerUnit.TFileImportManager s, ref bool quit, int v, string title) { steps++; quit = title == "" && v == 2; });
      Assert.Equal(3, steps);
      Assert.Equal(1, m.FileCountNotImported);
      Assert.Equal(FileImportTypesUnit.TFileImportStatus.fisError, ((FileImportTypesUnit.TImportFileInfoItem)m.FileInfoList[1]).FileImportStatus);
      Directory.Delete(dir, true);
    }
  

    [Fact]
    public void FileImportWizard_StaysOnTheFolderPage_UntilTheFolderExists_AndTheManagerMayVetoTheStep()
    {
      var m = new FileImportManagerUnit.TFileImportManager(null);
      string steps = "";
      m.OnBeforePageChange += delegate (FileImportManagerUnit.TFileImportManager s, int from, int to, ref bool cancel) { steps += from + ">" + to + ";"; cancel = true; };
      int page = -1;
      TCustomForm.ShowModalHook = f =>
      {
        var w = (FileImportWizardFormUnit.TFileImportWizardForm)f;
        for (int i = 0; i < 6; i++) new TTabSheet(w) { PageControl = w.PageControl1 }; // the pages its layout (.dfm, not here) holds
        w.PageControl1.ActivePageIndex = 0;
        w.PathEdit.Text = Path.Combine(Path.GetTempPath(), "missing-" + Guid.NewGuid().ToString("N"));
        w.NextButtonClick(null);
        Assert.Equal("", steps);
        w.PathEdit.Text = Path.GetTempPath();
        w.NextButtonClick(null);
        page = w.PageControl1.ActivePageIndex;
      };
      try { FileImportWizardFormUnit.TFileImportWizardForm.OpenWizard(m); }
      finally { TCustomForm.ShowModalHook = null; }
      Assert.Equal("0>1;", steps);
      Assert.Equal(0, page);
    }

    [Fact]
    public void FileSelection_ShowsTheFilesTheSettingsFilterKeeps_AndReturnsTheOpenedOne()
    {
      var dir = Path.Combine(Path.GetTempPath(), "fsel" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(dir);
      var old = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger;
      tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = new tiTigerConnectionUnit.TTigerConnection();
      try
      {
        foreach (var n in new[] { "a.aud", "b.aud" }) File.WriteAllText(Path.Combine(dir, n), "");
        var exts = new TStringList(); exts.Add("aud");
        var settings = new FileSelectionDlgUnit.TFileSelectionSettings(exts, FileSelectionDlgUnit.TFileType.ftAudit) { IsBureauUsed = false, LocalPath = dir };
        settings.set_OnGetFileInfoList(q => { var l = new CyveviaFileInfoListUnit.TCyveviaFileInfoList(); foreach (var f in Directory.GetFiles(dir, "*.aud")) l.Add(new CyveviaFileInfoListUnit.TCyveviaFileInfo { AbsoluteFilePath = f }); return l; });
        settings.set_OnFillList1((f, form, id) => f.EndsWith("b.aud"));
        int shown = -1;
        TCustomForm.ShowModalHook = f => { var d = (FileSelectionDlgUnit.TFileSelectionForm)f; shown = d.ListView.Items.Count; d.ListView.Selected = d.ListView.Items[0]; d.OpenButton.Click(); };
        var path = FileSelectionDlgUnit.TFileSelectionForm.ShowDlg(FileSelectionDlgUnit.TFileSelectionForm.__ndddad33696ae691286f69165.__nb235c1e93c71e7796b98d39c, settings);
        Assert.Equal(1, shown);
        Assert.EndsWith("b.aud", path);
      }
      finally { TCustomForm.ShowModalHook = null; tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = old; Directory.Delete(dir, true); }
    }

    [Fact]
    public void FileSelection_Search_FindsTheFirstRow_WhenTheUserRestartsFromTheTop()
    {
      var dir = Path.Combine(Path.GetTempPath(), "fsel" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(dir);
      var old = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger;
      tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = new tiTigerConnectionUnit.TTigerConnection();
      var msgs = new Answers { Answer = CYVEVIAMessagesUnit.TAskMsgResult.Yes }; // "search again from the top?" Yes
      CYVEVIAMessagesUnit.TMEPMessages.SetInterface(msgs);
      try
      {
        foreach (var n in new[] { "a.aud", "b.aud", "c.aud" }) File.WriteAllText(Path.Combine(dir, n), "");
        var exts = new TStringList(); exts.Add("aud");
        var settings = new FileSelectionDlgUnit.TFileSelectionSettings(exts, FileSelectionDlgUnit.TFileType.ftAudit) { IsBureauUsed = false, LocalPath = dir };
        settings.set_OnGetFileInfoList(q => { var l = new CyveviaFileInfoListUnit.TCyveviaFileInfoList(); foreach (var f in Directory.GetFiles(dir, "*.aud")) l.Add(new CyveviaFileInfoListUnit.TCyveviaFileInfo { AbsoluteFilePath = f }); return l; });
        string first = null;
        TCustomForm.ShowModalHook = f =>
        {
          var d = (FileSelectionDlgUnit.TFileSelectionForm)f;
          first = d.ListView.Items[0].Caption;
          d.ListView.Selected = d.ListView.Items[1];
          d.SearchTextEdit.Text = first; // the first row's name, above the selected row
          d.FindSpeedButton.Click();
          d.OpenButton.Click();
        };
        var path = FileSelectionDlgUnit.TFileSelectionForm.ShowDlg(FileSelectionDlgUnit.TFileSelectionForm.__ndddad33696ae691286f69165.__nb235c1e93c71e7796b98d39c, settings);
        Assert.EndsWith(first, path);
        Assert.Equal(new[] { 2204 }, msgs.Codes); // asked to restart; no "not found"
      }
      finally { TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = old; Directory.Delete(dir, true); }
    }
  }
}
