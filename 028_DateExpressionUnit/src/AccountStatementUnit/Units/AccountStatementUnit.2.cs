using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AddressInterfaceUnit.Units;
using AddressFieldInterfaceUnit.Units;
using AddressBookInterfaceUnit.Units;
using AddressBookManagerInterfaceUnit.Units;
using AccountsManagerInterfaceUnit.Units;
using AccountIdExpressionUnit.Units;
using CompanyInfoAddressKeysUnit.Units;
using CountExpressionUnit.Units;
using DateExpressionUnit.Units;
using IntSimpWithExpressionsUnit.Units;
using IxreVo.Units;
using JalreRix.Units;
using JournalEntryAsAccountsRowUnit.Units;
using ReportTypesUnit.Units;
using SortedObjectListUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryPresenterStringsUnit.Units;
using TaStatementUnit.Units;
using TaStatementManagerUnit.Units;
using TransactionAnalysisStrings.Units;
using TransactionAnalysisTypes.Units;
using TransactionsRowUnit.Units;
using TransactionsRowQueryContainerUnit.Units;
using VisualRowsUnit.Units;
using XmlUnit.Units;

namespace AccountStatementUnit.Units
{
	/// <summary>
	/// Holds no members; the account statement types used by the report builder are reached through
	/// this unit's namespace.
	/// </summary>
	public sealed class AccountStatementUnit
	{
	}
}
