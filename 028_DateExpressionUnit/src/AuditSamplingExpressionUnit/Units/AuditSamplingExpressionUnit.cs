using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit.Units;
using JournalManagerInterfaceUnit.Units;
using JournalPeriodAmountsRowUnit.Units;
using LedgerEntryIndirectAccumulatorsContainerUnit.Units;
using ReportTypesUnit.Units;
using TaExpressionElementBooleanUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaResourceUnit.Units;
using TaSieSieUnit.Units;
using TaStatementUnit.Units;
using TransactionAnalysisStrings.Units;
using TransactionsRowUnit.Units;
using TransactionsRowCustomContainerUnit.Units;
using VisualRowsUnit.Units;
using XmlUnit.Units;

namespace AuditSamplingExpressionUnit.Units
{
	/// <summary>
	/// Holds no members; the unit carries only its namespace and imports.
	/// </summary>
	public sealed class AuditSamplingExpressionUnit
	{
	}
}
