/*
 * Declares the unit wrapper for TAptaSelectionQueryReport. Its using list brings into scope the
 * report base, statement and expression units, including the audit sampling expression unit.
 */
namespace AptaSelectionQueryReportUnit.Units {
	using Borland.Delphi.Units;
	using GarvoLia.Units;
	using AlreVia.Units;
	using ReportTypesUnit.Units;
	using TaStatementUnit.Units;
	using JournalEntryStatementUnit.Units;
	using TaBaseReportUnit.Units;
	using TaExpressionUnit.Units;
	using JournalIdExpressionUnit.Units;
	using JournalEntryIdExpressionUnit.Units;
	using DateExpressionUnit.Units;
	using TextExpressionUnit.Units;
	using AccountIdExpressionUnit.Units;
	using AmountExpressionUnit.Units;
	using AuditSamplingExpressionUnit.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using System.Windows.Forms;

	public sealed class AptaSelectionQueryReportUnit {
		/// <summary>
		/// The field is private and unused here, so it just records the report type for this unit.
		/// </summary>
		private class UnitTypes {
			private TAptaSelectionQueryReport TAptaSelectionQueryReport;
		}
	}
}
