using System;

namespace Cyvevia.Engines.Delf.Base {
    /// <summary> 
    /// This subclass of Type defines the type "Double" or any renamings of it. 
    /// </summary> 
    public class TypeDouble : Type {
        public TypeDouble(int n) : base(n) {
        }

        public override String ToString() {
            return "Double";
        }

        // e.g. for "Nothing" returns valueNothing
        public override Value parseValue(Token t) {
            // Read without minus, so a leading '-' stays in the token and "-1.5" parses as one
            // number. Double.Parse uses the invariant culture, so the decimal separator is '.'.
            String s = t.nextToken();
            if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                double d;
                try {
                    d = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                } catch (Exception) {
                    // Any parse failure becomes a ParseError naming the offending token.
                    throw new ParseError("TypeDouble.parseValue: " + s); 
                }
                return ValueDouble.New(d);
            }
        }

        public override String toString(Value v) {
            return v.ToString();
        }
    }
}
