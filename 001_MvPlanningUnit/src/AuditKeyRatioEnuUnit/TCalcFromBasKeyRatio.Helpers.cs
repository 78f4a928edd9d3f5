/*
 * Fetches a key-ratio term from KeyRatioManager over the record's StartDate/EndDate or LastYear
 * bounds, returning 0 when a bound is unset; SafeDivide turns every failure into 0.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace AuditKeyRatioEnuUnit
{
	public partial class TCalcFromBasKeyRatio
	{
		private static double GetValueForYear(ref bs Periods, string Term)
		{
			double result;
			// A zero TDateTime on either bound counts as unset, so no lookup happens.
			if (Periods.StartDate != (TDateTime)0 && Periods.EndDate != (TDateTime)0)
			{
				result = ((AuditStorageUnit.TAuditStorageUnit)(object)Periods.AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(Periods.StartDate, Periods.EndDate, Term);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		private static double GetValueForLastYear(ref bs Periods, string Term)
		{
			double result;
			if (Periods.StartDateLastYear != (TDateTime)0 && Periods.EndDateLastYear != (TDateTime)0)
			{
				result = ((AuditStorageUnit.TAuditStorageUnit)(object)Periods.AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(Periods.StartDateLastYear, Periods.EndDateLastYear, Term);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		private static double SafeDivide(double D1, double D2)
		{
			double Result;
			try
			{
				if (D2 == 0f)
				{
					Result = 0;
				}
				else
				{
					var temp = D1 / D2;
					// Non-finite quotients, such as 1e308 / 1e-300 overflowing to infinity, are
					// thrown so the catch below turns them into 0.
					Result = !double.IsInfinity(temp) && !double.IsNaN(temp) ? temp : throw new OverflowException();
				}
			}
			catch (Exception)
			{
				Result = 0;
			}
			return Result;
		}
	}
}
