/*
 * Declares an empty sealed class with no members, state or behavior.
 */
namespace AutomaticQuerySalaryStatementUnit.Units
{
	#region class AutomaticQuerySalaryStatementUnit
	public sealed class AutomaticQuerySalaryStatementUnit
	{
	}
	#endregion
}
