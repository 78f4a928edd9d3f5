/*
 * Declares an empty sealed class with no members, state or behavior.
 */
namespace AutomaticQueryBasicStatementUnit.Units
{
	#region class AutomaticQueryBasicStatementUnit
	public sealed class AutomaticQueryBasicStatementUnit
	{
	}
	#endregion
}
