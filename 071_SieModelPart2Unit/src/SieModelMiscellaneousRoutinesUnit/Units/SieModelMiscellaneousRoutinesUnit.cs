/*
 * Small helpers for sorting and display: three-way compares of dates and integers, number
 * formatting that depends on the thousand separator, and a count of leading zeros.
 */
using SieModelConstantsNotLocalizableUnit.Units;

namespace SieModelMiscellaneousRoutinesUnit.Units
{
    public sealed class SieModelMiscellaneousRoutinesUnit
    {
        static SieModelMiscellaneousRoutinesUnit()
        {
            Initialization();
        }

        /// <summary>
        /// Returns 1, 0 or -1 by comparing the TDateTime values with ordinary operators, which fits
        /// a sort comparer. The result matches the Item1ShallBe... constants.
        /// </summary>
        public static int CompareDates(Borland.Delphi.TDateTime ADate1, Borland.Delphi.TDateTime ADate2)
        {
            int RESULT = 0;

            if (ADate1 > ADate2)
            {
                RESULT = 1;
            }
            else
            {
                if (ADate1 == ADate2)
                {
                    RESULT = 0;
                }
                else
                {
                    RESULT = -1;
                }
            }
            return RESULT;
        }

        /// <summary>
        /// Same three-way rule for ints, for example (5, 3) gives 1 and (3, 5) gives -1. It
        /// compares values instead of subtracting them, so it can't overflow.
        /// </summary>
        public static int CompareIntegers(int AInteger1, int AInteger2)
        {
            int RESULT = 0;

            if (AInteger1 > AInteger2)
            {
                RESULT = 1;
            }
            else
            {
                if (AInteger1 == AInteger2)
                {
                    RESULT = 0;
                }
                else
                {
                    RESULT = -1;
                }
            }
            return RESULT;
        }

        public static string NumberFormatWithThousandSeparatorsIfNotSpace(int ANumber)
        {
            string RESULT = "";

            // When the separator is a space or a no-break space, grouping is skipped and the
            // number is returned plainly.
            if (Borland.Vcl.Units.SysUtils.ThousandSeparator != " " && Borland.Vcl.Units.SysUtils.ThousandSeparator != "\u00A0")
            {
                // ffNumber with 0 decimals inserts the current separator, so 1234567 gives
                // "1,234,567" when the separator is a comma.
                RESULT = Borland.Vcl.Units.SysUtils.FloatToStrF(ANumber, Borland.Vcl.TFloatFormat.ffNumber, 15, 0);
            }
            else
            {
                RESULT = Borland.Vcl.Units.SysUtils.IntToStr(ANumber);
            }

            return RESULT;
        }

        /// <summary>
        /// Counts '0' characters from the start until the first other character: "00120" gives 2,
        /// "000" gives 3, and null or "" gives 0.
        /// </summary>
        public static int LeadingZerosCount(string ANumber)
        {
            int RESULT = 0;

            if (ANumber != null && ANumber.Length >= 1)
            {
                // The 1-based loop counter is reduced by one when it indexes the 0-based .NET
                // string.
                for (int TraversalVar = 1; TraversalVar <= ANumber.Length; TraversalVar++)
                {
                    if (ANumber[TraversalVar - 1] == SieModelConstantsNotLocalizableUnit.Units.SieModelConstantsNotLocalizableUnit.Zero)
                    {
                        RESULT = RESULT + 1;

                    }
                    else
                    {
                        // Stops at the first non-zero character, so zeros inside the number or at
                        // its end are not counted.
                        break;
                    }

                }
            }

            return RESULT;
        }

        public static void Initialization()
        {
        }
    }
}
