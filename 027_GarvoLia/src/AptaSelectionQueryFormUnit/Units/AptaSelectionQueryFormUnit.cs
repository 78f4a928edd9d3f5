/*
 * Declares the unit wrapper for TAptaSelectionQueryForm, naming that type only through a private
 * field. The long using list brings the form, expression, message, help and query manager units
 * into scope.
 */
namespace AptaSelectionQueryFormUnit.Units {
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using GarvoLia.Units;
	using DataProviderInterfaceUnit.Units;
	using JournalIdFormUnit.Units;
	using JournalEntryIdFormUnit.Units;
	using TextFormUnit.Units;
	using DateFormUnit.Units;
	using TaQueryManagerUnit.Units;
	using AmountExpressionUnit.Units;
	using AmountOptionFormUnit.Units;
	using PelviZo.Units;
	using AccountsFrameUnit.Units;
	using AccountIdExpressionUnit.Units;
	using CYVEVIAMessagesUnit.Units;
	using HelpSystemUnit.Units;
	using TaExpressionUnit.Units;
	using AccountIdFormUnit.Units;
	using AmountFormUnit.Units;
	using AptaQueryManagerStringsUnit.Units;
	using TaStatementUnit.Units;
	using IxreVo.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using System.Windows.Forms;

	public sealed class AptaSelectionQueryFormUnit {
		/// <summary>
		/// UnitTypes is private and its single field is never read in this file, so it has no
		/// behaviour. It only ties the form type to this unit.
		/// </summary>
		private class UnitTypes {
			private TAptaSelectionQueryForm TAptaSelectionQueryForm;
		}
	}
}
