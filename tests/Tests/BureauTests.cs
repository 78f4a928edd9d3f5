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
  }
}
