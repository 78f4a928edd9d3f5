using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DateExpressionUnit.Units;
using JournalEntryStatementResultUnit.Units;
using JournalEntryTotalExpressionUnit.Units;
using ReportTypesUnit.Units;
using SortedObjectListUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaQueryUnit.Units;
using TaStatementUnit.Units;
using TransactionAnalysisTypes.Units;
using XmlUnit.Units;
using AccountStatementUnit.Units;

namespace JournalEntryStatementUnit.Units
{
	/// <summary>
	/// Holds no members; the journal-entry statement and its print helper are reached through this
	/// unit's namespace.
	/// </summary>
	public sealed partial class JournalEntryStatementUnit
	{
	}
}
