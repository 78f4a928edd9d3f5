/*
 * Wraps a TQueueCommand so it can be bound as a command. Execute forwards to it and does nothing
 * when none was given.
 */
using System.Windows;
using CommandQueueUnit;

namespace WeltaTix.Commands
{
  public class DelphiSideComand : BaseCommand
  {
    TQueueCommand cmd = null;
    public DelphiSideComand(TQueueCommand cmd)
    {
      this.cmd = cmd;
    }
    public override void Execute(object parameter)
    {
      if (cmd != null)
        cmd.Execute();
    }

  }
}
