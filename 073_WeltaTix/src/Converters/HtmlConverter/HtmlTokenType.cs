namespace WeltaTix.Converters.HtmlConverter
{
    //  Html tokenizer types:
    internal enum HtmlTokenType
    {
        OpeningTagStart,  // "<tag"
        ClosingTagStart,  // "</tag"
        TagEnd,     // ">"
        EmptyTagEnd,    // "/>"
        EqualSign,  // "="
        Name,       // subset of XML name tokens - Letter (Letter | Digit | '.' | '-' | '_' | ':')*
        /// <summary>
        /// Unquoted attribute values may also contain '%' and '#', which Name tokens cannot.
        /// </summary>
        Atom,       // subset of XML attribute unquoted value tokens - (Letter | Digit | '.' | ':' | '-' | '_' | '%' | '#')+ 
        /// <summary>
        /// Only Text values may hold white space; tag tokens never do.
        /// </summary>
        Text,       // Any symbols outside of tags. Text tokens are the only type of token, value of which can contain white spaces.
        Comment,
        /// <summary>
        /// Returned once input is exhausted; the tokenizer loop stops here.
        /// </summary>
        EOF,        // End of file
    }
}
