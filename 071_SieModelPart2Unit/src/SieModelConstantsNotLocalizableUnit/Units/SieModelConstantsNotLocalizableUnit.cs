/*
 * Shared constants for the model: year numbers with their text forms, single characters, and
 * comparison results.
 */
namespace SieModelConstantsNotLocalizableUnit.Units
{
    public sealed class SieModelConstantsNotLocalizableUnit
    {
        /// <summary>
        /// The last year is 0 and the one before it is -1, so each earlier year counts down by one.
        /// </summary>
        public const byte SieModelLastYearNumber = 0;
        public const char SieModelLastYearNumberString = '0';
        public const sbyte SieModelSecondLastYearNumber = -1;
        public const string SieModelSecondLastYearNumberString = "-1";

        public const char Space = ' ';
        public const char Period = '.';
        public const char Dollar = '$';
        public const char Zero = '0';

        /// <summary>
        /// These values match what CompareDates and CompareIntegers return: -1 puts item 1 first, 0
        /// means equal, and 1 puts item 1 after item 2.
        /// </summary>
        public const sbyte Item1ShallBeBeforeItem2 = -1;
        public const byte Item1IsEquivalentToItem2 = 0;
        public const byte Item1ShallBeAfterItem2 = 1;

        public const char DelphiSymbolForHexadecimalValue = '$';

        public const sbyte SymbolForNoFinancialYearUniqueId = -1;

        static SieModelConstantsNotLocalizableUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
