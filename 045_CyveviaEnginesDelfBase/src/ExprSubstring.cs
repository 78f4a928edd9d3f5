using System;

namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Subsstring: Returns the substring of a string, from, beginning with specified position and with a given number of characters.</summary>
    /// <returns>A substring.</returns>

    public class ExprSubstring : Expr
    {
        /// <summary>The string</summary>
        internal Expr e_s;

        //  Offset
        internal Expr e_offs;

        //  Length
        internal Expr e_len;

        /// <summary>Create a new Substring expression.</summary>
        /// <param name="s">The string.</param>
        /// <param name="offs">The offset value.</param>
        /// <param name="len">The length value</param>
        public ExprSubstring(Expr s, Expr offs, Expr len)
        {
            e_s = s; e_offs = offs; e_len = len;
        }

        /// <summary>Get substring</summary>
        /// <param name="env">The DELF environment.</param>
        /// <returns>The Value.</returns>
        public override Value eval(Env env)
        {
            // All three arguments are evaluated before any check, so each is evaluated even when
            // an earlier one is undefined.
            Value s = e_s.eval(env);
            Value offs = e_offs.eval(env);
            Value len = e_len.eval(env);
            // Undefined takes precedence over nothing: an undefined argument yields undefined even
            // if another argument is nothing.
            if (s.Undefined)
                return ValueUndefined.valueUndefined;
            if (offs.Undefined)
                return ValueUndefined.valueUndefined;
            if (len.Undefined)
                return ValueUndefined.valueUndefined;
            if (s.Nothing)
                return ValueNothing.valueNothing;
            if (offs.Nothing)
                return ValueNothing.valueNothing;
            if (len.Nothing)
                return ValueNothing.valueNothing;
            string si = s.String;
            // The offset is 1-based in the language; "abcdef" with offset 2 starts at index 1
            // ('b').
            int offsi = offs.Int - 1;
            int leni = len.Int;
            // An offset before the first or past the last character yields undefined, so an empty
            // string always gives undefined.
            if (offsi< 0 || offsi >= si.Length)
                return ValueUndefined.valueUndefined;
            if (leni < 0)
                return ValueUndefined.valueUndefined;
            // A length running past the end is clipped; "abcdef", offset 5, length 10 gives "ef".
            if (offsi + leni > si.Length)
                leni = si.Length - offsi;
            return ValueString.New(si.Substring(offsi, offsi+leni-offsi));
        }
    }
}
