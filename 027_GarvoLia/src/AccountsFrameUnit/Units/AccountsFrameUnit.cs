/*
 * Declares the unit wrapper for account frame types; its private UnitTypes class holds one private
 * field each of TUpdateAccounts and TAccountsFrame, and the wrapper has no other members.
 */
namespace AccountsFrameUnit.Units {
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using TaQueryManagerUnit.Units;
	using AccountIdExpressionUnit.Units;
	using PelviZo.Units;
	using EditAccountsFormUnit.Units;
	using AccountIdsFrameUnit.Units;
	using AccountIdFormUnit.Units;
	using AptaSelectionQueryFormUnit.Units;
	using TorvaVio.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using System.Windows.Forms;

	public sealed class AccountsFrameUnit {
		/// <summary>
		/// Nothing reads these fields here, so they only record which types belong to this unit.
		/// </summary>
		private class UnitTypes {
			private TUpdateAccounts TUpdateAccounts;
			private TAccountsFrame TAccountsFrame;
		}
	}
}
