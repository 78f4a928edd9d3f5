/*
 * Holds language-independent constants for the SIE reader: relative year numbers, numeric
 * record-type ids, accepted year bounds, punctuation and control characters, and a few limits and
 * markers. All members are compile-time constants, so callers use the literal values directly.
 * Reading them never runs the class constructor, which only forces the Delphi System and VCL
 * Controls units to initialize and then calls the empty nl().
 */
namespace SieReaderConstantsNotLocalizableUnit.Units
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    
    public sealed class SieReaderConstantsNotLocalizableUnit
    {
        
        static SieReaderConstantsNotLocalizableUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            nl();
        }
        
        /// <summary>
        /// Year number 0 and -1 each come as a number and as text, and the two forms must be kept
        /// equal. The -1 needs SByte because Byte cannot hold it, and its text needs String because
        /// "-1" is two characters.
        /// </summary>
        public const Byte SieLastYearNumber = 0;
        
        public const Char SieLastYearNumberString = '0';
        
        public const SByte SieSecondLastYearNumber = (-1);
        
        public const String SieSecondLastYearNumberString = "-1";
        
        /// <summary>
        /// Ids 1 to 9 are Char and ids 10 to 36 are String, because two digits do not fit in a
        /// Char. A Char id and a String id cannot be compared with == without converting one of
        /// them first.
        /// </summary>
        public const Char RtIdFlagga = '1';
        
        public const Char RtIdProgram = '2';
        
        public const Char RtIdFormat = '3';
        
        public const Char RtIdGen = '4';
        
        public const Char RtIdSieTyp = '5';
        
        public const Char RtIdProsa = '6';
        
        public const Char RtIdFNr = '7';
        
        public const Char RtIdOrgNr = '8';
        
        public const Char RtIdBKod = '9';
        
        public const String RtIdAdress = "10";
        
        public const String RtIdFNamn = "11";
        
        public const String RtIdRAr = "12";
        
        public const String RtIdTaxAr = "13";
        
        public const String RtIdOmfattn = "14";
        
        public const String RtIdKPTyp = "15";
        
        public const String RtIdKonto = "16";
        
        public const String RtIdKTyp = "17";
        
        public const String RtIdEnhet = "18";
        
        public const String RtIdSRU = "19";
        
        public const String RtIdDim = "20";
        
        public const String RtIdUnderdim = "21";
        
        public const String RtIdObjekt = "22";
        
        public const String RtIdIB = "23";
        
        public const String RtIdUB = "24";
        
        public const String RtIdOIB = "25";
        
        public const String RtIdOUB = "26";
        
        public const String RtIdRes = "27";
        
        public const String RtIdPSaldo = "28";
        
        public const String RtIdPBudget = "29";
        
        public const String RtIdVer = "30";
        
        public const String RtIdTrans = "31";
        
        public const String RtIdKSumma = "32";
        
        public const String RtIdFTyp = "33";
        
        public const String RtIdValuta = "34";
        
        public const String RtIdRTrans = "35";
        
        public const String RtIdBTrans = "36";
        
        /// <summary>
        /// The accepted years run from 1930 to 2030, held as UInt16.
        /// </summary>
        public const UInt16 AcceptedYearMin = 1930;
        
        public const UInt16 AcceptedYearMax = 2030;
        
        public const Char NullChar = '\0';
        
        public const Char Tab = '\t';
        
        public const Char CR = '\r';
        
        public const Char LF = '\n';
        
        public const String CRLF = "\r\n";
        
        public const Char Space = ' ';
        
        public const Char DoubleQuote = '\"';
        
        public const String TwoDoubleQuotes = "\"\"";
        
        public const Char Quote = '\'';
        
        public const Char Hash = '#';
        
        public const Char LParen = '(';
        
        public const Char RParen = ')';
        
        public const Char LBrace = '{';
        
        public const Char RBrace = '}';
        
        public const Char Comma = ',';
        
        /// <summary>
        /// Point and Dot are both '.'.
        /// </summary>
        public const Char Point = '.';
        
        public const Char Dot = '.';
        
        public const Char Hyphen = '-';
        
        public const Char Plus = '+';
        
        public const Char Colon = ':';
        
        public const Char Semicolon = ';';
        
        public const Char Slash = '/';
        
        public const Char Percent = '%';
        
        public const Char Pipe = '|';
        
        public const Char AtSign = '@';
        
        public const Char Dollar = '$';
        
        public const Char Tilde = '~';
        
        public const Char Zero = '0';
        
        public const String CommaSpace = ", ";
        
        public const String ColonSpace = ": ";
        
        public const String SymbolForNotGivenOptionalStringParameter = "";
        
        public const Boolean AlwaysShowAtLeastMaxDecimalsInQuantities = true;
        
        /// <summary>
        /// Four decimals matches the fixed scale of the Delphi Currency type and equals
        /// MaxDecimalsInQuantities in the localizable class.
        /// </summary>
        public const Byte MaxDecimalsInCurrencyType = 4;
        
        public const Byte DateNA = 0;
        
        /// <summary>
        /// The two markers are three characters each, enclosed in '@', and differ only in the
        /// middle letter.
        /// </summary>
        public const String StringToAddToDuplicateJournalEntryIdsCurrentNumberSymbol = "@C@";
        
        public const String StringToAddToDuplicateJournalEntryIdsTotalNumbersSymbol = "@T@";
        
        /// <summary>
        /// '$' is the prefix of a Delphi hexadecimal literal, and the same character as Dollar.
        /// </summary>
        public const Char DelphiSymbolForHexadecimalValue = '$';
        
        /// <summary>
        /// The window reaches 9 years back and 3 years forward. The Boolean below permits years in
        /// the future.
        /// </summary>
        public const Byte MaxNumberOfYearsBackForHundredYearsAdjustedDatesPeriodsAndYears = 9;
        
        public const Byte MaxNumberOfYearsForwardForHundredYearsAdjustedDatesPeriodsAndYears = 3;
        
        public const Boolean HundredYearsAdjustedDatesPeriodsAndYearsAreAllowedToBeInTheFuture = true;
        /// <summary>
        /// Has an empty body, so calling it from the class constructor adds no work.
        /// </summary>
        public static void nl()
        {
        }
    }
}
