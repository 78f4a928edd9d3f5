/*
 * Holds query constants: an element name and an identifier in braced GUID text form.
 */
namespace TaQueryUnit.Units
{
	#region class TaQueryUnit
	public sealed class TaQueryUnit
	{
		#region Constants
		public const string QUERY_ELEMENT = "Query";
		#pragma warning disable 1591
		/// <summary>
		/// Kept as text with braces and upper-case hex digits, not as a Guid value.
		/// </summary>
		public const string AutomaticQueryBasicId = "{648B8EBF-64BB-43F3-AF8E-F62891EBFC7F}";
		#pragma warning restore 1591
		#endregion
	}
	#endregion
}
