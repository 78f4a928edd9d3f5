/*
 * Sets up the unit for TAccountTypeComboBox. Its static constructor runs the namespace
 * initializers of System, SysUtils, Classes, StdCtrls, AccountsManagerInterfaceUnit, Controls,
 * Menus, Graphics, AccountsManagerStringsUnit and TypesToStringsUnit, in that order. It then runs
 * its own empty initializer, which other units call to force this sequence.
 */
using Borland.Delphi;
using Borland.Vcl;


namespace AccountTypeComboBoxUnit.Units {
	public sealed class AccountTypeComboBoxUnit {
		static AccountTypeComboBoxUnit() {
			Borland.Delphi.Units.System.__NamespaceInitializer__();
			Borland.Vcl.Units.SysUtils.__NamespaceInitializer__();
			Borland.Vcl.Units.Classes.__NamespaceInitializer__();
			Borland.Vcl.Units.StdCtrls.__NamespaceInitializer__();
			AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit.__NamespaceInitializer__();
			Borland.Vcl.Units.Controls.__NamespaceInitializer__();
			Borland.Vcl.Units.Menus.__NamespaceInitializer__();
			Borland.Vcl.Units.Graphics.__NamespaceInitializer__();
			AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.__NamespaceInitializer__();
			TypesToStringsUnit.Units.TypesToStringsUnit.__NamespaceInitializer__();
			__NamespaceInitializer__();
		}
		public static void __NamespaceInitializer__() {
		}
		private sealed class __TypeInspector__ {
			TAccountTypeComboBox TAccountTypeComboBox;
		}
	}
}
