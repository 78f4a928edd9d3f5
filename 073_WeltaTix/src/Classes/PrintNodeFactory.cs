/*
 * Maps navigation command items to print nodes: only the command named ShowImportControlView
 * yields a SieImportControlPrintNode, while a null item or any other command yields null.
 */
using BaseAppStorageUnit;
using MvNavigationTreeUnit;
using PrintTreeUnit;
using WeltaTix.Modules.Imports.Sie;

namespace WeltaTix.Classes
{
	public class PrintNodeFactory : IFactoryPrintNode_Command
	{
		public TPrintNode CreatePrintNode(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TCommandItemMd ItemMd)
		{
			if (ItemMd == null)
				return null;
			else if (ItemMd.CommandName == "ShowImportControlView")
				return new SieImportControlPrintNode(AppStorageUnit, ItemMd);

			return null;
		}
	}
}
