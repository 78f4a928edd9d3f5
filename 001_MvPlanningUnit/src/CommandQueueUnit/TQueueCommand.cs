/*
 * Abstract base for queued work items: subclasses implement Execute, and Free releases the
 * instance through the Delphi object helper.
 */
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;

namespace CommandQueueUnit
{
	[Borland.Delphi.TUnitName("CommandQueueUnit")]
    public abstract partial class TQueueCommand
    {
	public abstract void Execute();

	public void Free()
	{
		Borland.Delphi.TObjectHelper.Free(this);
	}

	public TQueueCommand()
	{
	}
    }
}
