// 017: the ITaNotifyApp members that TTaQueryManager lacks (028's TTaQuery.Execute and the statements call them).
using AccountsManagerInterfaceUnit;
using Borland.Vcl;

namespace TaQueryManagerUnit
{
	public partial class TTaQueryManager
	{
		/// <summary>The accounts manager among the company file's model managers (null before the accounts are open).</summary>
		public IAccountsManager GetAccountsManager()
		{
			for (int I = 0; StorageUnit != null && I < StorageUnit.ModelManagersCount; I++)
				if (StorageUnit.get_ModelManagers(I) is IAccountsManager AccountsManager) return AccountsManager;
			return null;
		}

		/// <summary>A query run starts (Start) or ends: the hourglass shows meanwhile.</summary>
		public void CallToExecute(object Query, bool Start)
		{
			if (Start) ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
			else ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
		}
	}
}
