using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using TaStatementUnit.Units;
using XmlUnit.Units;

namespace TextExpressionUnit.Units
{
	/// <summary>
	/// Holds no members; the unit carries only its namespace and imports.
	/// </summary>
	public sealed partial class TextExpressionUnit
	{
	}
}
