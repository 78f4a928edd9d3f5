using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountIdExpressionUnit.Units;
using CountExpressionUnit.Units;
using DateExpressionUnit.Units;
using IxreVo.Units;
using JalreRix.Units;
using ReportTypesUnit.Units;
using SortedObjectListUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaStatementUnit.Units;
using TransactionAnalysisTypes.Units;
using XmlUnit.Units;

namespace AccountStatementUnit.Units
{
	/// <summary>
	/// Holds no members; the account statement types used by the report builder are reached through
	/// this unit's namespace.
	/// </summary>
	public sealed partial class AccountStatementUnit
	{
	}
}
