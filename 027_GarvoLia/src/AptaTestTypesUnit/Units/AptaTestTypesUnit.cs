/*
 * Declares two unit-level sentinel constants for unset test settings. The private UnitTypes class
 * names the result, query and query collection types that belong to this unit.
 */
namespace AptaTestTypesUnit.Units {
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using AccountIdExpressionUnit.Units;
	using AmountExpressionUnit.Units;
	using TaExpressionUnit.Units;
	using JournalIdExpressionUnit.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using ReportTypesUnit.Units;
	using ExportAsRtfUnit.Units;
	using JournalEntryStatementUnit.Units;
	using XmlUnit.Units;
	using TaQueryConstantsNotLocalizableUnit.Units;
	using TaQueryMiscellaneousRoutinesUnit.Units;

	public sealed class AptaTestTypesUnit {
		/// <summary>
		/// Marks a percentage as not set. The type is sbyte so that the value -1 fits.
		/// </summary>
		public const sbyte PercentageNotSetValue = -1;
		/// <summary>
		/// Marks a period as not set, so wherever this sentinel is checked, 0 can't also stand for
		/// a real period.
		/// </summary>
		public const byte PeriodNotSetValue = 0;

		private class UnitTypes {
			private TAptaTestQueryResult TAptaTestQueryResult;
			private TAptaTestQuery TAptaTestQuery;
			private TAptaTestQueries TAptaTestQueries;
		}
	}
}
