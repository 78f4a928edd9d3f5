/*
 * Declares the byte enum TQueryVATType, which chooses between an opening and a closing VAT
 * variant, next to an empty unit class in the Units namespace.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DateExpressionUnit.Units;
using JournalEntryStatementUnit.Units;
using ReportTypesUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryDataUnit.Units;
using TaQueryUnit.Units;
using TaStatementUnit.Units;
using TransactionAnalysisTypes.Units;
using XmlUnit.Units;
using AutomaticQueryBaseReportUnit.Units;

namespace AutomaticQueryVATStatementUnit
{
	[TUnitName("AutomaticQueryVATStatementUnit")]
	public enum TQueryVATType: byte
	{
		/// <summary>
		/// vatOpening is 0 and vatClosing is 1, so default(TQueryVATType) is vatOpening.
		/// </summary>
		vatOpening,
		vatClosing

	};
}

namespace AutomaticQueryVATStatementUnit.Units
{
	public sealed class AutomaticQueryVATStatementUnit
	{
	}
}
