using AppCommandInstanceUnit;
using AppCommandsUnit;
using AppConnectionManagerUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 019: the links to the sibling applications (commands, the connection server).</summary>
  public class AppConnectionTests
  {
    class GotoCommand : TApplicationCommandBase
    {
      public string Directive;
      public GotoCommand() : base("RenbenorRevision", "Goto", true) { }
      public override void Execute(TApplicationCommandInstance CommandInstance) { base.Execute(CommandInstance); Directive = CommandInstance.DirectiveStr; }
    }

    [Fact]
    public void PostedCommandRunsOnIdle_AndAnUnknownOneIsRefused()
    {
      var commands = new TApplicationCommands();
      var goTo = new GotoCommand();
      commands.AddCommand(goTo);
      Assert.False(commands.PostCommand(new TApplicationCommandInstance("RenbenorRevision", "2024.1", "Open", "")));
      Assert.True(commands.PostCommand(new TApplicationCommandInstance("RenbenorRevision", "2024.1", "goto", "BAS")));
      Assert.Null(goTo.Directive);
      bool done = false;
      commands.IdleAction(null, ref done);
      Assert.Equal("BAS", goTo.Directive);
      Assert.True(done);
    }

    [Fact]
    public void CommandAsText_ShowsItsFields_ButNotTheAdminPassword()
    {
      var command = new TApplicationCommandInstance("RenbenorRevision", "2024.1", "Goto", "BAS", "", "2024", "", "", "", 0, "admin", "Secret42", 0, 0, "", false);
      string text = command.ToString();
      Assert.Contains("BAS", text);
      Assert.Contains("admin", text);
      Assert.DoesNotContain("Secret42", text);
    }

    class Said : CYVEVIAMessagesUnit.IMEPMessages
    {
      public string Msg;
      public CYVEVIAMessagesUnit.TAskMsgResult AskMsg(int c, string m, string a, CYVEVIAMessagesUnit.TAskMsgBtn b, string h, CYVEVIAMessagesUnit.TAskMsgDefaultBtn d, bool s, ref bool dont) { return CYVEVIAMessagesUnit.TAskMsgResult.No; }
      public void ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind k, int c, string m, string a, string h, bool s, ref bool dont) { Msg = m; }
    }

    [Fact]
    public void CommandRefusedForAnOpenDialog_IsReportedOnIdle()
    {
      var said = new Said();
      var commands = new TApplicationCommands();
      commands.PostErrorDialogOpen();
      CYVEVIAMessagesUnit.TMEPMessages.SetInterface(said);
      bool done = false;
      try { commands.IdleAction(null, ref done); }
      finally { CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
      Assert.Contains("rsCommandNotAvailable", said.Msg);
    }

    [Fact]
    public void ServerConnectionIsNotOk_WithoutTheServer()
    {
      var manager = new TApplicationConnectionManager();
      Assert.False(manager.IsServerConnectionOk(false));
      Assert.Equal("", manager.GetServerVersion());
    }
  }
}
