using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerAssembly;
using AccountsManagerInterfaceUnit.Units;
using DateExpressionUnit.Units;
using ExtendedControlsUnit.Units;
using JournalEntryStatementUnit.Units;
using LedgerEntryExpressionUnit.Units;
using ReportTypesUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryDataUnit.Units;
using TaQueryPresenterStringsUnit.Units;
using TaQueryUnit.Units;
using TaResourceUnit.Units;
using TaStatementUnit.Units;
using TaStatementFactoryUnit.Units;
using TaStatementManagerUnit.Units;
using TransactionAnalysisStrings.Units;
using TransactionAnalysisTypes.Units;
using TransactionManagerInterfaceUnit.Units;
using TransactionsRowUnit.Units;
using TransactionsRowCustomContainerUnit.Units;
using VATAccumulatedTransactionsRowUnit.Units;
using VATPeriodVATAccountsRowUnit.Units;
using VATTransactionCustomContainerUnit.Units;
using VisualRowsUnit.Units;
using XmlUnit.Units;
using AutomaticQueryBaseReportUnit.Units;

namespace AutomaticQueryVATStatementUnit
{
	/// <summary>
	/// Marks whether a VAT statement query works on the opening or closing side; stored as a byte.
	/// </summary>
	[TUnitName("AutomaticQueryVATStatementUnit")]
	public enum TQueryVATType: byte
	{
		/// <summary>
		/// Opening side, the default value of the type.
		/// </summary>
		vatOpening,
		/// <summary>
		/// Closing side.
		/// </summary>
		vatClosing

	};
}

namespace AutomaticQueryVATStatementUnit.Units
{
	/// <summary>
	/// Holds no members; the type above is what this unit supplies.
	/// </summary>
	public sealed class AutomaticQueryVATStatementUnit
	{
	}
}
