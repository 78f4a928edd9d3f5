/*
 * Parses and prints the Integer type. Parsing accepts a signed integer, or a decimal number that
 * is rounded; int and double values are printed through their Int.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {
    /// <summary> 
    /// This subclass of Type defines the type "Integer" or 
    /// any renamings of it.
    /// </summary> 
    public class TypeInt : Type {
        public TypeInt(int n) : base(n) {
        }

        public override string ToString() {
            return "Integer";
        }

        // e.g. for "Nothing" returns valueNothing
        public override Value parseValue(Token t) {
            // Reading with minus makes '-' its own token, so "-7" arrives as "-" and then "7", and
            // the two are joined again here into "-7".
            String s = t.nextToken(true);
            if (s.Equals("-")) {
                s = "-" + t.nextToken(true);
            }
            if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                int i;
                int d;
                try {
                    // Double.Parse checks the text first and keeps a rounded fallback; Math.Round
                    // uses banker's rounding, so "2.5" gives 2 and "3.5" gives 4.
                    d = (int) Math.Round(Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
                } catch (Exception) {
                    throw new ParseError();
                }
                try {
                    // Exact integer text is preferred; only text that Int32.Parse rejects, such as
                    // "4.6", falls back to the rounded value, here 5.
                    i = Int32.Parse(s);
                } catch (Exception) {
                    return ValueInt.New(d);
                }
                return ValueInt.New(i);
            }
        }

        public override string toString(Value v) {
            if ((v is ValueInt) || (v is ValueDouble)) {
                return Convert.ToString(v.Int);
            } else {
                return v.ToString();
            }
        }
    }
}
