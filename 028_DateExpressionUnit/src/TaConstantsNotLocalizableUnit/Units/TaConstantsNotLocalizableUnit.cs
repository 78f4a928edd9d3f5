/*
 * Defines character, string and numeric constants for text, year limits, comparison results,
 * message forms, an error code and toolbar button sizes. Its static constructor initialises only
 * the Borland.Delphi System unit before Initialize.
 */
namespace TaConstantsNotLocalizableUnit.Units {
    public sealed class TaConstantsNotLocalizableUnit {
        public const char CR = '\r';
        public const char LF = '\n';
        public const string CRLF = "\r\n";
        public const char Space = ' ';
        public const char Dollar = '$';
        public const char LParen = '(';
        public const char RParen = ')';
        public const char Comma = ',';
        public const char Point = '.';
        /// <summary>
        /// Dot repeats Point, and DelphiSymbolForHexadecimalValue below repeats Dollar, so either
        /// name yields the same character.
        /// </summary>
        public const char Dot = '.';
        public const char Hyphen = '-';
        public const char Colon = ':';
        public const char Pipe = '|';
        public const char Zero = '0';
        /// <summary>
        /// The accepted years run from 1930 to 2030, 100 years apart.
        /// </summary>
        public const ushort AcceptedYearMin = 1930;
        public const ushort AcceptedYearMax = 2030;
        /// <summary>
        /// The comparison results follow the -1, 0, 1 convention; only the first needs the signed
        /// sbyte type, since byte cannot hold -1.
        /// </summary>
        public const sbyte Item1ShallBeBeforeItem2 = -1;
        public const byte Item1IsEquivalentToItem2 = 0;
        public const byte Item1ShallBeAfterItem2 = 1;
        public const byte LineInMessageUndefiniteFormSingular = 0;
        public const byte LineInMessageDefiniteFormSingular = 1;
        public const byte LineInMessageUndefiniteFormPlural = 2;
        public const byte LineInMessageDefiniteFormPlural = 3;
        public const byte LineInMessageUndefiniteFormSingularWithArticle = 4;
        public const string ErrorCodeInMessageDialogWhenErroneousNewFinancialYearInput = "V1005";
        public const char DelphiSymbolForHexadecimalValue = '$';
        /// <summary>
        /// In each toolbar pair the width is one more than the height: 29 by 30 for big buttons and
        /// 22 by 23 for normal ones.
        /// </summary>
        public const byte BigToolbarButtonHeight = 29;
        public const byte BigToolbarButtonWidth = 30;
        public const byte NormalToolbarButtonHeight = 22;
        public const byte NormalToolbarButtonWidth = 23;
        static TaConstantsNotLocalizableUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize() {
        }
    }
}
