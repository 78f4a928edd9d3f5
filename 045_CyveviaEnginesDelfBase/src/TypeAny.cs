/*
 * Type that parses only the keywords Nothing and Undefined, and prints a string value by its raw
 * text and any other value by its ToString.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {

    /// <summary> 
    /// Used to test parsers and printers.
    /// </summary> 

    public class TypeAny : Type {
        public override String ToString() {
            return "Any";
        }

        // e.g. for "Nothing" returns valueNothing
        public override Value parseValue(Token t) {
            // Reads one token without splitting on '-'; any token other than the two keywords,
            // numbers included, raises ParseError.
            String s = t.nextToken();
            if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                throw new ParseError();
            }
        }

        public override String toString(Value v) {
            if (v is ValueString) {
                return ((ValueString) v).String;
            } else {
                return v.ToString();
            }
        }
    }
}
