/*
 * Converts between a pair of dates and a period description, which is two date texts joined by a
 * dash, and answers questions about such periods. FromPeriodDescription is the parser that the
 * other string-taking methods share. ToPeriodDescription builds the text and
 * ToShortPeriodDescription compacts it. The remaining methods compare periods or format them for
 * local display. A zero TDateTime stands for an unset date throughout.
 */
namespace PeriodDescriptionUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using CYVEVIADateUnit;
    using Borland.Vcl.Units;
    using System.Runtime.InteropServices;

    [TUnitName("PeriodDescriptionUnit")]
    public partial class TPeriodDescriptionHelper
    {
        public static void FromPeriodDescription([In] string PeriodDescription, out TDateTime StartDate, out TDateTime EndDate)
        {
            // The start is characters 1 to 10 and the end is the last ten characters, so a
            // 21-character text such as 2023-01-01-2023-12-31 gives positions 12 to 21 for the
            // end.
            string startText = Borland.Delphi.Units.System.Copy(PeriodDescription, 1, 10);
            string endText = Borland.Delphi.Units.System.Copy(PeriodDescription, ((PeriodDescription != null) ? PeriodDescription.Length : 0) - 9, 10);
            StartDate = TCyveviaDate.ISO8601StrToDateTime(startText);
            EndDate = TCyveviaDate.ISO8601StrToDateTime(endText);
        }

        public static string ToPeriodDescription([In] TDateTime StartDate, [In] TDateTime EndDate)
        {
            string result;
            // If either date is zero the result is SysUtils.EmptyStr. DateOf drops the time part,
            // so only calendar dates are written.
            if (((StartDate != 0.0) && (EndDate != 0.0)))
            {
                result = TCyveviaDate.DateTimeToISO8601Str(DateUtils.DateOf(StartDate)) + "-" + TCyveviaDate.DateTimeToISO8601Str(DateUtils.DateOf(EndDate));
            }
            else
            {
                result = SysUtils.EmptyStr;
            }
            return result;
        }

        public static bool IsPeriodInsideDates([In] string PeriodDescription, [In] TDateTime StartDate, [In] TDateTime EndDate)
        {
            TDateTime periodStart;
            TDateTime periodEnd;
            FromPeriodDescription(PeriodDescription, out periodStart, out periodEnd);
            // A zero StartDate or EndDate leaves that side open. Otherwise the period must lie
            // within the bounds, and both ends are inclusive.
            return (((StartDate == 0.0) || (StartDate <= periodStart)) && ((EndDate == 0.0) || (EndDate >= periodEnd)));
        }

        public static string ToShortPeriodDescription([In] string PeriodDesc)
        {
            string result = SysUtils.EmptyStr;
            // Only a 21-character (0x15) description is shortened, and any other length returns
            // SysUtils.EmptyStr. The template string marks where each two-digit piece lies, so
            // 2023-01-01-2023-12-31 becomes 230101-231231.
            if (((PeriodDesc != null) ? PeriodDesc.Length : 0) == 0x15)
            {
                result = Borland.Delphi.Units.System.Copy(PeriodDesc, SysUtils.AnsiPos("yy", "__yy-mm-dd-__YY-MM-DD"), 2) + Borland.Delphi.Units.System.Copy(PeriodDesc, SysUtils.AnsiPos("mm", "__yy-mm-dd-__YY-MM-DD"), 2) + Borland.Delphi.Units.System.Copy(PeriodDesc, SysUtils.AnsiPos("dd", "__yy-mm-dd-__YY-MM-DD"), 2) + "-" + Borland.Delphi.Units.System.Copy(PeriodDesc, SysUtils.AnsiPos("YY", "__yy-mm-dd-__YY-MM-DD"), 2) + Borland.Delphi.Units.System.Copy(PeriodDesc, SysUtils.AnsiPos("MM", "__yy-mm-dd-__YY-MM-DD"), 2) + Borland.Delphi.Units.System.Copy(PeriodDesc, SysUtils.AnsiPos("DD", "__yy-mm-dd-__YY-MM-DD"), 2);
            }
            return result;
        }

        public static string ToDateStrLocal([In] string PeriodDescription)
        {
            TDateTime periodStart;
            TDateTime periodEnd;
            FromPeriodDescription(PeriodDescription, out periodStart, out periodEnd);
            // Unlike the date overload below, this one makes no zero check and formats whatever
            // dates the parse returned.
            return (SysUtils.DateToStr(periodStart) + " - " + SysUtils.DateToStr(periodEnd));
        }

        public static string ToDateStrLocal(TDateTime StartDate, TDateTime EndDate)
        {
            string result;
            if (((StartDate != 0.0) && (EndDate != 0.0)))
            {
                result = SysUtils.DateToStr(StartDate) + " - " + SysUtils.DateToStr(EndDate);
            }
            else
            {
                result = SysUtils.EmptyStr;
            }
            return result;
        }

        public static bool IsYearsOverlapping(int CurrentIndex, TStringList Years, TDateTime TestStartDate, TDateTime TestEndDate)
        {
            bool result = true;
            int lastIndex = Years.Count - 1;
            // Returns true only if the test range overlaps none of the entries other than
            // CurrentIndex, and an empty list gives true. Ranges that only touch on a shared day
            // count as overlapping: an entry 2023-01-01-2023-12-31 with a test range starting
            // 2023-12-31 gives false.
            for (int index = 0; index <= lastIndex; index++)
            {
                TDateTime yearStart;
                TDateTime yearEnd;
                FromPeriodDescription(Years.get_Strings(index), out yearStart, out yearEnd);
                if (((index != CurrentIndex) && (TestStartDate <= yearEnd)) && (TestEndDate >= yearStart))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        public static int ToTaxYear([In] string FiscalYear)
        {
            int result = 0;
            if (!string.IsNullOrEmpty(FiscalYear))
            {
                TDateTime yearStart;
                TDateTime yearEnd;
                FromPeriodDescription(FiscalYear, out yearStart, out yearEnd);
                // The tax year is the year after the fiscal year's end, so a year ending
                // 2023-06-30 gives 2024. Null or empty input gives 0.
                result = DateUtils.YearOf(yearEnd) + 1;
            }
            return result;
        }
    }
}
