using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit.Units;
using TaExpressionUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaStatementUnit.Units;
using XmlUnit.Units;

namespace AuditSamplingExpressionUnit.Units
{
	/// <summary>
	/// Holds no members; the unit carries only its namespace and imports.
	/// </summary>
	public sealed partial class AuditSamplingExpressionUnit
	{
	}
}
