/*
 * Declares the edit accounts form unit, with one static TUpdateAccounts field and a private
 * UnitTypes entry for TEditAccountsForm.
 */
namespace EditAccountsFormUnit.Units {
	using Borland.Vcl.Units;
	using AccountIdExpressionUnit.Units;
	using TaQueryManagerUnit.Units;
	using IxreVo.Units;
	using AccountIdsFrameUnit.Units;
	using EditAccountIdsAddressDlgUnit.Units;
	using AccountsFrameUnit;
	using AccountsFrameUnit.Units;
	using HelpSystemUnit.Units;
	using TorvaVio.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;

	public sealed class EditAccountsFormUnit {
		/// <summary>
		/// It is static and internal, so one value is shared across the assembly; it starts at the
		/// type's default.
		/// </summary>
		internal static TUpdateAccounts UpdateAccounts;

		private class UnitTypes {
			private TEditAccountsForm TEditAccountsForm;
		}
	}
}
