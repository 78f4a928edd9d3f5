/*
 * Declares the unit wrapper for selection query types. Its private UnitTypes class names the
 * attributes, single query and query collection types, and the wrapper has no behaviour of its
 * own.
 */
namespace GarvoLia.Units {
	using Borland.Vcl.Units;
	using AccountIdExpressionUnit.Units;
	using AmountExpressionUnit.Units;
	using TextExpressionUnit.Units;
	using DateExpressionUnit.Units;
	using JournalEntryIdExpressionUnit.Units;
	using JournalIdExpressionUnit.Units;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using XmlUnit.Units;
	using TaQueryConstantsNotLocalizableUnit.Units;
	using TaQueryMiscellaneousRoutinesUnit.Units;
	using TaExpressionUnit.Units;

	public sealed class GarvoLia {
		private class UnitTypes {
			/// <summary>
			/// These fields are never read; they only tie the three types to this unit.
			/// </summary>
			private TSelectionQueryAttributes TSelectionQueryAttributes;
			private TAptaSelectionQuery TAptaSelectionQuery;
			private TAptaSelectionQueries TAptaSelectionQueries;
		}
	}
}
