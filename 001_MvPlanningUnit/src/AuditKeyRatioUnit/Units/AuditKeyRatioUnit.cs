/*
 * Defines the string names for key-ratio data: the key-ratio element, the per-year grid, and the
 * id, text and four fixed year columns.
 */
namespace AuditKeyRatioUnit.Units
{
	public sealed class AuditKeyRatioUnit
	{
		#region Public Constants

		public const string cKeyRatio_KeyRatio = "key-ratio";
		public const string cKeyRatioYearGrid = "year-data";
		public const string cKeyRatioId = "id";
		public const string cKeyRatioText = "text";
		public const string cKeyRatioYear1 = "year1";
		public const string cKeyRatioYear2 = "year2";
		public const string cKeyRatioYear3 = "year3";
		public const string cKeyRatioYear4 = "year4";

		#endregion Public Constants
	}
}
