/*
 * Provides a helper that parses a formatted number string into a Currency, and sets up the unit
 * that refers to TAccountAndBalanceForm. The static constructor first runs the namespace
 * initializers of each unit listed, in order. It then runs its own empty initializer, so their
 * setup is finished before StringToCurrency is used.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using AccountTypeComboBoxUnit.Units;
using AccountsManagerUIInterfaceUnit.Units;
using AccountsManagerUITypes.Units;
using CYVEVIAMessagesUnit.Units;
using HelpSystemUnit.Units;
using AccountsManagerUIStrings.Units;

namespace AccountAndBalanceFormUnit.Units {

	public sealed class AccountAndBalanceFormUnit {
		static AccountAndBalanceFormUnit() {
			Borland.Delphi.Units.System.__NamespaceInitializer__();
			Borland.Vcl.Units.Windows.__NamespaceInitializer__();
			Borland.Vcl.Units.Messages.__NamespaceInitializer__();
			Borland.Vcl.Units.SysUtils.__NamespaceInitializer__();
			Borland.Vcl.Units.Variants.__NamespaceInitializer__();
			Borland.Vcl.Units.Classes.__NamespaceInitializer__();
			Borland.Vcl.Units.Graphics.__NamespaceInitializer__();
			Borland.Vcl.Units.Controls.__NamespaceInitializer__();
			Borland.Vcl.Units.Forms.__NamespaceInitializer__();
			Borland.Vcl.Units.Dialogs.__NamespaceInitializer__();
			Borland.Vcl.Units.StdCtrls.__NamespaceInitializer__();
			Borland.Vcl.Units.ExtCtrls.__NamespaceInitializer__();
			AccountTypeComboBoxUnit.Units.AccountTypeComboBoxUnit.__NamespaceInitializer__();
			AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit.__NamespaceInitializer__();
			AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit.__NamespaceInitializer__();
			AccountsManagerUITypes.Units.AccountsManagerUITypes.__NamespaceInitializer__();
			Borland.Vcl.Units.Math.__NamespaceInitializer__();
			Borland.Vcl.Units.StrUtils.__NamespaceInitializer__();
			CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit.__NamespaceInitializer__();
			HelpSystemUnit.Units.HelpSystemUnit.__NamespaceInitializer__();
			AMConstantsUnit.Units.AMConstantsUnit.__NamespaceInitializer__();
			AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.__NamespaceInitializer__();
			AccountsManagerUIStrings.Units.AccountsManagerUIStrings.__NamespaceInitializer__();
			__NamespaceInitializer__();
		}
		/// <summary>
		/// Removes every ThousandSeparator, then parses the rest with StrToFloatDef, which gives 0
		/// for text it cannot read. With ',' as thousand separator and '.' as decimal separator,
		/// "1,234.50" becomes "1234.50" and then 1234.50. Both "" and "abc" give 0, the same result
		/// as a real zero.
		/// </summary>
		internal static Currency StringToCurrency([System.Runtime.InteropServices.In] string Value) {
			return (Currency)Borland.Vcl.Units.SysUtils.StrToFloatDef(Borland.Vcl.Units.SysUtils.StringReplace(Value, Borland.Vcl.Units.SysUtils.ThousandSeparator, "", TReplaceFlags.rfReplaceAll), 0);
		}
		/// <summary>
		/// The body is empty. Calling it from another unit makes the static constructor above run
		/// first, so dependents pull in this whole initialization chain.
		/// </summary>
		public static void __NamespaceInitializer__() {
		}
		private sealed class __TypeInspector__ {
			TAccountAndBalanceForm TAccountAndBalanceForm;
		}
	}
}
