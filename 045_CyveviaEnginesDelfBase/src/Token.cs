using System;
using System.Globalization;

namespace Cyvevia.Engines.Delf.Base {
    /// <summary> 
    /// A tokenizer for parsing string representations of Prolog and Delf
    /// types and values.
    /// </summary> 

    public class Token {
        /// <summary> 
        /// The given string. 
        /// </summary> 
        private String str;

        /// <summary> 
        /// Length of the given string. 
        /// </summary> 
        private int len;

        /// <summary> 
        /// Current match position in str. 
        /// </summary> 
        private int pos;

        /// <summary> 
        /// Last token start position. 
        /// </summary> 
        private int lastpos;

        /// <summary> 
        /// Constructs a token parser for the given string. 
        /// </summary> 
        public Token(String s) {
            str = s;
            len = str.Length;
            pos = 0;
            lastpos = 0;
        }

        /// <summary> 
        /// Skips leading whitespace. 
        /// </summary> 
        public void skipWhite() {
            // Only Unicode space separators are skipped; tabs and line breaks count as input.
            while (pos < len && Char.GetUnicodeCategory(str[pos]) == 
                                UnicodeCategory.SpaceSeparator)
                pos++;
        }

        /// <summary> 
        /// Skips leading whitespace, then test for the end of the input. 
        /// </summary> 
        public bool atEnd() {
            skipWhite();
            return pos >= len;
        }

        /// <summary> 
        /// Returns the next token. 
        /// </summary> 
        public String nextToken(bool minus) {
            // lastpos is saved before whitespace is skipped, so unGet also rewinds over that
            // whitespace, which the next read skips again.
            lastpos = pos; skipWhite();
            // An entirely empty input reads as the marker "Nothing"; any other exhausted input
            // throws ParseError.
            if (pos == 0 && len == 0) return "Nothing";
            if (pos >= len)
                throw new ParseError("pos >= len " + pos + " >= " + len);
            char c = str[pos]; int start = pos;
            // Punctuation is a one-character token, except that "<<" and ">>" are read whole; with
            // minus set, '-' is a token of its own.
            if (c == ',' || c == '[' || c == ']'  || c == '(' || c == ')' || 
                c == '{' || c == '}' || c == '=' || c == '<' || c == '>' ||
                (minus && c == '-')) {
                pos++;
                if ((c == '<' || c == '>') && pos < len && str[pos] == c) pos++;
                return str.Substring(start, pos - start);
            }
            // Otherwise the token runs over letters, digits, '_', '.', '+', '*' and, unless minus
            // is set, '-': "12-3" is one token without minus and "12", "-", "3" with it. A
            // character of neither kind yields an empty token and does not advance.
            while (pos < len && 
                   (Char.IsLetterOrDigit(c = str[pos]) || c=='_' || c=='.' || c=='+' || c=='*' || 
                    (!minus && c=='-')))
                pos++;
            return str.Substring(start, pos - start); 
        }

        /// <summary> 
        /// Returns the next token. 
        /// </summary> 
        public String nextToken() {
            return nextToken(false);
        }

        /// <summary> 
        /// Interprets the next token as an int and returns its value. 
        /// </summary> 
        public int nextInt() {
            // Read with minus on so the '-' separators of a date stay apart from the numbers; a
            // bare "-" fails Int32.Parse and so throws ParseError.
            String s = nextToken(true);
            try {
                return Int32.Parse(s);
            }
            catch (Exception) {
                throw new ParseError();
            }
        }

        /// <summary> 
        /// Return the next char. 
        /// </summary> 
        public char nextChar() {
            if (pos >= len)
                throw new ParseError();
            // Reads raw characters without skipping whitespace.
            return str[pos++];
        }

        /// <summary> 
        /// Reset the input pointer to the beginning of the last token read. 
        /// </summary> 
        public void unGet() {
            // Only one position is remembered, so a second unGet does not step back further.
            pos = lastpos;
        }
    }
}
