/*
 * Gathers char and string constants for tab, line-break, space, quote, bracket and separator
 * characters, plus two zero-valued byte constants.
 */
namespace SieWriterConstantsNotLocalizableUnit.Units {
    public sealed class SieWriterConstantsNotLocalizableUnit {

        // constants
        public const char Tab = '\t';

        public const char CR = '\r';

        public const char LF = '\n';

        public const char Space = ' ';

        public const char DoubleQuote = '"';

        public const char Quote = '\'';

        public const char LParen = '(';

        public const char RParen = ')';

        public const char Period = '.';

        public const char Colon = ':';

        public const char Slash = '/';

        public const char Backslash = '\\';

        public const char Zero = '0';

        /// <summary>
        /// Unlike the single char constants above, CRLF is a two-character string, CR followed by
        /// LF.
        /// </summary>
        public const string CRLF = "\r\n";

        // constants
        public const byte DateNA = 0;

        /// <summary>
        /// Both byte constants are zero, so the two cannot be told apart by value.
        /// </summary>
        public const byte YearNA = 0;

        // constants
        public const string TwoTabs = "\t\t";

        public const string TwoDoubleQuotes = "\"\"";
    }
}
