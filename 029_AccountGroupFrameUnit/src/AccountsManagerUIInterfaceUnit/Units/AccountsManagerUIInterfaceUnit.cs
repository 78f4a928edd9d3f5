/*
 * Sets up the unit for TAccountInfoObject and IChartOfAccounts. Its static constructor initializes
 * System, Classes and AccountsManagerInterfaceUnit before its own empty initializer, and other
 * units call that initializer to force this order.
 */
using Borland.Delphi;
using Borland.Vcl;


namespace AccountsManagerUIInterfaceUnit.Units {
	public sealed class AccountsManagerUIInterfaceUnit {
		static AccountsManagerUIInterfaceUnit() {
			Borland.Delphi.Units.System.__NamespaceInitializer__();
			Borland.Vcl.Units.Classes.__NamespaceInitializer__();
			AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit.__NamespaceInitializer__();
			__NamespaceInitializer__();
		}
		public static void __NamespaceInitializer__() {
		}
		private sealed class __TypeInspector__ {
			TAccountInfoObject TAccountInfoObject;
			IChartOfAccounts IChartOfAccounts;
		}
	}
}
