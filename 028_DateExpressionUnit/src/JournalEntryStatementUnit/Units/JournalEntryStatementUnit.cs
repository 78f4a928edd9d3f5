/*
 * Holds a default setting as a constant in one part of the partial class.
 */
namespace JournalEntryStatementUnit.Units
{
	#region class JournalEntryStatementUnit
	public sealed partial class JournalEntryStatementUnit
	{
		#region Constants
		#pragma warning disable 429, 162
		/// <summary>
		/// As a compile-time constant, this true value is inlined wherever it is referenced.
		/// </summary>
		public const bool DefaultValueForSecondLedgerEntryExpressionsShallBeFulfilled = true;
		#pragma warning restore 429, 162
		#endregion
	}
	#endregion
}
