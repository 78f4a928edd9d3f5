/*
 * Maps a key-ratio id from "A1" to "A38" onto one term code and returns the KeyRatioManager value
 * for that term over a financial period derived from Year. Calc fills a period record from
 * CompDataUnit.TCompData's financial-year bounds, then walks an ordinal if-chain where each
 * matched id makes exactly one GetValueForYear call. Any other id, null included, falls through
 * and yields 0.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace AuditKeyRatioEnuUnit
{
	public partial class TCalcFromBasKeyRatio
	{
		/// <summary>
		/// Returns 0 for an unknown id and whenever GetValueForYear sees an unset bound; matching
		/// is case-sensitive, so "a1" counts as unknown.
		/// </summary>
		public static double Calc(AuditKeyRatioEnuUnit.TCalcFromBasKeyRatio.ts Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Id, int Year)
		{
			// Left at 0 when no branch matches, making it the fallback result.
			double result = 0;

			// Starting from default clears every field; GetValueForYear treats a zero bound as
			// unset.
			bs Periods = default;
			// Set before the TCompData calls, which read it from the record, and later cast to
			// TAuditStorageUnit by GetValueForYear.
			Periods.AppStorageUnit = AppStorageUnit;
			// The year is offset before the lookup: for Year = 5 the StartDate and EndDate pair
			// comes from financial year 6.
			Periods.StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Periods.AppStorageUnit, Year + 1);
			Periods.EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(Periods.AppStorageUnit, Year + 1);
			// The LastYear pair uses Year + 2, so Year = 5 gives financial year 7.
			Periods.StartDateLastYear = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(Periods.AppStorageUnit, Year + 2);
			Periods.EndDateLastYear = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(Periods.AppStorageUnit, Year + 2);

			// CompareOrdinal against null returns nonzero rather than throwing, so a null Id skips
			// every branch.
			if (string.CompareOrdinal(Id, "A1") == 0)
			{
				// Each term string goes to KeyRatioManager verbatim, over StartDate to EndDate
				// only.
				result = GetValueForYear(ref Periods, "R4");
			}
			else if (string.CompareOrdinal(Id, "A2") == 0)
			{
				result = GetValueForYear(ref Periods, "R1.1");
			}
			else if (string.CompareOrdinal(Id, "A3") == 0)
			{
				result = GetValueForYear(ref Periods, "R2");
			}
			else if (string.CompareOrdinal(Id, "A4") == 0)
			{
				result = GetValueForYear(ref Periods, "B4");
			}
			else if (string.CompareOrdinal(Id, "A5") == 0)
			{
				result = GetValueForYear(ref Periods, "B3");
			}
			else if (string.CompareOrdinal(Id, "A6") == 0)
			{
				result = GetValueForYear(ref Periods, "B2");
			}
			else if (string.CompareOrdinal(Id, "A7") == 0)
			{
				result = GetValueForYear(ref Periods, "B9");
			}
			else if (string.CompareOrdinal(Id, "A8") == 0)
			{
				result = GetValueForYear(ref Periods, "R10");
			}
			else if (string.CompareOrdinal(Id, "A9") == 0)
			{
				result = GetValueForYear(ref Periods, "G1.1");
			}
			else if (string.CompareOrdinal(Id, "A10") == 0)
			{
				// Whole-string comparison keeps "A1" from catching "A10" through "A19", so branch
				// order does not affect which term is chosen.
				result = GetValueForYear(ref Periods, "B2.4");
			}
			else if (string.CompareOrdinal(Id, "A11") == 0)
			{
				result = GetValueForYear(ref Periods, "G4.2");
			}
			else if (string.CompareOrdinal(Id, "A12") == 0)
			{
				result = GetValueForYear(ref Periods, "G1.3");
			}
			else if (string.CompareOrdinal(Id, "A13") == 0)
			{
				result = GetValueForYear(ref Periods, "B2.3");
			}
			else if (string.CompareOrdinal(Id, "A14") == 0)
			{
				result = GetValueForYear(ref Periods, "G2.4");
			}
			else if (string.CompareOrdinal(Id, "A15") == 0)
			{
				result = GetValueForYear(ref Periods, "G2.5");
			}
			else if (string.CompareOrdinal(Id, "A16") == 0)
			{
				result = GetValueForYear(ref Periods, "G4.3");
			}
			else if (string.CompareOrdinal(Id, "A17") == 0)
			{
				result = GetValueForYear(ref Periods, "G3.4");
			}
			else if (string.CompareOrdinal(Id, "A18") == 0)
			{
				result = GetValueForYear(ref Periods, "G1.5");
			}
			else if (string.CompareOrdinal(Id, "A19") == 0)
			{
				result = GetValueForYear(ref Periods, "B2.5");
			}
			else if (string.CompareOrdinal(Id, "A20") == 0)
			{
				result = GetValueForYear(ref Periods, "G3.1");
			}
			else if (string.CompareOrdinal(Id, "A21") == 0)
			{
				result = GetValueForYear(ref Periods, "G3.2");
			}
			else if (string.CompareOrdinal(Id, "A22") == 0)
			{
				result = GetValueForYear(ref Periods, "G3.3");
			}
			else if (string.CompareOrdinal(Id, "A23") == 0)
			{
				result = GetValueForYear(ref Periods, "R2.2");
			}
			else if (string.CompareOrdinal(Id, "A24") == 0)
			{
				result = GetValueForYear(ref Periods, "R3");
			}
			else if (string.CompareOrdinal(Id, "A25") == 0)
			{
				result = GetValueForYear(ref Periods, "G1.2");
			}
			else if (string.CompareOrdinal(Id, "A26") == 0)
			{
				result = GetValueForYear(ref Periods, "G1.6");
			}
			else if (string.CompareOrdinal(Id, "A27") == 0)
			{
				result = GetValueForYear(ref Periods, "G4.1");
			}
			else if (string.CompareOrdinal(Id, "A28") == 0)
			{
				result = GetValueForYear(ref Periods, "B2.1");
			}
			else if (string.CompareOrdinal(Id, "A29") == 0)
			{
				result = GetValueForYear(ref Periods, "B1");
			}
			else if (string.CompareOrdinal(Id, "A30") == 0)
			{
				result = GetValueForYear(ref Periods, "B7");
			}
			else if (string.CompareOrdinal(Id, "A31") == 0)
			{
				result = GetValueForYear(ref Periods, "B6");
			}
			else if (string.CompareOrdinal(Id, "A32") == 0)
			{
				result = GetValueForYear(ref Periods, "B5");
			}
			else if (string.CompareOrdinal(Id, "A33") == 0)
			{
				result = GetValueForYear(ref Periods, "G1.4");
			}
			else if (string.CompareOrdinal(Id, "A34") == 0)
			{
				result = GetValueForYear(ref Periods, "R2.1");
			}
			else if (string.CompareOrdinal(Id, "A35") == 0)
			{
				result = GetValueForYear(ref Periods, "G2.1");
			}
			else if (string.CompareOrdinal(Id, "A36") == 0)
			{
				result = GetValueForYear(ref Periods, "G3.5");
			}
			else if (string.CompareOrdinal(Id, "A37") == 0)
			{
				result = GetValueForYear(ref Periods, "B2.2");
			}
			else if (string.CompareOrdinal(Id, "A38") == 0)
			{
				// A38 is the last id handled; higher numbers such as "A39" return 0.
				result = GetValueForYear(ref Periods, "R5");
			}
			
			// Every path ends here; after A38 nothing else is tried.
			return result;
		}
	}
}
