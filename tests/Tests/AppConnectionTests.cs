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
    public void ServerConnectionIsNotOk_WithoutTheServer()
    {
      var manager = new TApplicationConnectionManager();
      Assert.False(manager.IsServerConnectionOk(false));
      Assert.Equal("", manager.GetServerVersion());
    }
  }
}
