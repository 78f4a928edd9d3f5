using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TaStatementUnit.Units;
using TransactionAnalysisTypes.Units;
using XmlUnit.Units;

namespace SizeSamplingExpressionUnit.Units
{
	/// <summary>
	/// Holds no members; the unit carries only its namespace and imports.
	/// </summary>
	public sealed partial class SizeSamplingExpressionUnit
	{
	}
}
