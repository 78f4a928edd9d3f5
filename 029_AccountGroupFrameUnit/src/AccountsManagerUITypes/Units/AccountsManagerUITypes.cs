/*
 * Sets up the unit for the accounts-manager UI types, among them TAccountCommand,
 * TJEFormLedgerEntry and the dialog function types. Its static constructor initializes System,
 * Contnrs, AccountsManagerUIInterfaceUnit and AccountsManagerInterfaceUnit in that order, then its
 * own empty initializer. TJEFormLedgerEntryList is declared here as a TObjectList.
 */
using Borland.Delphi;
using Borland.Vcl;

using AccountsManagerUIInterfaceUnit.Units;

namespace AccountsManagerUITypes.Units {
	public sealed class AccountsManagerUITypes {
		static AccountsManagerUITypes() {
			Borland.Delphi.Units.System.__NamespaceInitializer__();
			Borland.Vcl.Units.Contnrs.__NamespaceInitializer__();
			AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit.__NamespaceInitializer__();
			AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit.__NamespaceInitializer__();
			__NamespaceInitializer__();
		}
		public static void __NamespaceInitializer__() {
		}
		private sealed class __TypeInspector__ {
			TGetFinancialYearResultFunction TGetFinancialYearResultFunction;
			TAccountCommand TAccountCommand;
			TShowDialogFunctionOfAddOrEditAccountForm TShowDialogFunctionOfAddOrEditAccountForm;
			TJEFormLedgerEntry TJEFormLedgerEntry;
			TObjectList TJEFormLedgerEntryList;
			TShowAccountInfoForm TShowAccountInfoForm;
			TShowAccountInfoFormObj TShowAccountInfoFormObj;
		}
	}
}
