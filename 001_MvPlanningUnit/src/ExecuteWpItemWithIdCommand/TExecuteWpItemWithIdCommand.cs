/*
 * Deferred command that searches the audit tree model for the item whose word-processor document
 * has the stored numeric id, then executes that item. It does nothing if no item matches.
 */
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;

namespace ExecuteWpItemWithIdCommand
{
	[Borland.Delphi.TUnitName("ExecuteWpItemWithIdCommand")]
    public partial class TExecuteWpItemWithIdCommand : CommandQueueUnit.TQueueCommand
    {
	internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
	internal int FWpId;
	public TExecuteWpItemWithIdCommand(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int WpId)
	{
		FAppStorageUnit = AppStorageUnit;
		FWpId = WpId;
	}

	public override void Execute()
	{
		MvNavigationTreeUnit.TWpItemMd WpItem;
		// GetTreeModel(true) supplies the root, and FindWpItem(int) walks it depth-first.
		WpItem = MvNavigationTreeUnit.TWpItemMd.FindWpItem(FWpId, ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).GetTreeModel(true));
		if (!(object.ReferenceEquals(WpItem, null)))
			WpItem.Execute();
	}
    }
}
