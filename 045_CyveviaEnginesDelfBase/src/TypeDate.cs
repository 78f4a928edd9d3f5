/*
 * Parses dates written as <<y-m-d>> into ValueDate, and also accepts the Nothing and Undefined
 * keywords; a value is printed by its own ToString.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {

    /// <summary> 
    /// Type representing the builtin type Date.
    /// </summary> 
    public class TypeDate : Type {

        public TypeDate(int n) : base(n) {
        }

        public override String ToString() {
            return "Date";
        }

        // e.g. for "Nothing" returns valueNothing
        public override Value parseValue(Token t) {
            String s = t.nextToken();
            if (s.Equals("<<")) {
                // nextInt also splits on '-', so a '-' straight after "<<" comes back alone and
                // fails Int32.Parse.
                int y = t.nextInt();
                // nextToken(true) returns each dash separator as its own token, so "<<y-m-d>>"
                // reads as "<<", y, "-", m, "-", d, ">>".
                if (!t.nextToken(true).Equals("-")) throw new ParseError();
                int m = t.nextInt();
                if (!t.nextToken(true).Equals("-")) throw new ParseError();
                int d = t.nextInt();
                // ">>" arrives as one token because nextToken joins two equal '<' or '>'
                // characters.
                if (!t.nextToken().Equals(">>")) throw new ParseError();
                return ValueDate.New(y,m,d);
            } else if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                throw new ParseError();
            }
        }

        public override String toString(Value v) {
            return v.ToString();
        }
    }
}
