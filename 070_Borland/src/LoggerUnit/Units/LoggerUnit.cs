/*
 * Empty holder class for the logger unit that declares no members.
 */
namespace LoggerUnit.Units
{
	#region Types

	public sealed class LoggerUnit
	{
	}

	#endregion
}
