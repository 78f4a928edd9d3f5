namespace AccountStatementUnit.Units
{
	#region class AccountStatementUnit
	/// <summary>
	/// This unit declares no members. Being sealed, it cannot serve as a base class.
	/// </summary>
	public sealed partial class AccountStatementUnit
	{
	}
	#endregion
}
