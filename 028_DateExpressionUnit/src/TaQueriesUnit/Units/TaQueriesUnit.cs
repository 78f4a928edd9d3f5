/*
 * Empty unit class; its using directives bring in the query, tree node and XML units.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit.Units;
using TransactionAnalysisTypes.Units;
using TaQueryUnit.Units;
using TaQueryTreeNodeUnit.Units;
using XmlUnit.Units;

namespace TaQueriesUnit.Units
{
	public sealed class TaQueriesUnit
	{
	}
}
