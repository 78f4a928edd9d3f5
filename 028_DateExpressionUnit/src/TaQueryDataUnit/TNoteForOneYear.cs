namespace TaQueryDataUnit
{
	using Borland.Delphi;

	// Data for TaQuery
	[TUnitName("TaQueryDataUnit")]
	public class TNoteForOneYear
	{
		/// <summary>
		/// Start date of the financial year
		/// </summary>
		public TDateTime FinancialYearBeginningDate;

		/// <summary>
		/// End date of the financial year
		/// </summary>
		public TDateTime FinancialYearEndDate;
		/// <summary>
		/// This is free text attached to the year bounded by the two dates above.
		/// </summary>
		public string Note;
	}
}
