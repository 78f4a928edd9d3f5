using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountSaldosRowUnit.Units;
using AccountSaldosUpdatorUnit.Units;
using AccountsManagerInterfaceUnit.Units;
using JournalManagerInterfaceUnit.Units;
using JournalPeriodAmountsRowUnit.Units;
using CustomVisualRowsUnit.Units;
using TaSieSieUnit.Units;
using TaStatementUnit.Units;
using TransactionAnalysisStrings.Units;
using TransactionAnalysisTypes.Units;
using TransactionsRowUnit.Units;
using TransactionsRowCustomContainerUnit.Units;
using XmlUnit.Units;

namespace SizeSamplingExpressionUnit.Units
{
	/// <summary>
	/// Holds no members; the unit carries only its namespace and imports.
	/// </summary>
	public sealed class SizeSamplingExpressionUnit
	{
	}
}
