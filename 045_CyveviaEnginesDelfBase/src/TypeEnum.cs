using System;

namespace Cyvevia.Engines.Delf.Base {

    /// <summary> 
    /// Type representing Delf's enum types. An enum value v of type
    /// <code>{tulip, rose, mercedes, porsche}</code> corresponds
    /// to a ValueInt x, where x.Int == v.
    /// </summary> 
    /// <seealso cref="Cyvevia.Engines.Delf.Base.Token">Token</seealso>
    public class TypeEnum : Type {

        /// <summary>
        /// The identifier at index i stands for the integer value i.
        /// </summary>
        internal String[] enumId;

        public TypeEnum(String[] enumId) : base(TypetagEnum) {
            this.enumId = enumId;
        }

        public override String ToString() {
            // Prints the identifiers in order, e.g. "{a,b,c}".
            String s = new System.Text.StringBuilder("{").ToString();
            for (int i = 0; i < enumId.Length; i++) {
                if (i > 0) s += ",";
                s += enumId[i];
            }
            s += "}";
            return s;
        }

        public override Value parseValue(Token t) {
            String s = t.nextToken();
            if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                // Identifiers are matched first, exactly and with case; only when none matches is
                // the token read as a plain integer, which must index an identifier.
                int i = 0;
                for (; i < enumId.Length; i++) {
                    if (enumId[i].Equals(s)) {
                        return ValueInt.New(i);
                    }
                }
                try {
                    // An identifier that spells a number wins over the number: with identifiers
                    // "1","0", the token "1" yields 0.
                    i = Int32.Parse(s);
                }
                catch (Exception) {
                    throw new ParseError();
                }
                if (i < 0 || i >= enumId.Length) throw new ParseError();
                return ValueInt.New(i);
            }
        }

        public override String toString(Value v) {
            if (v.Undefined) {
                return "Undefined";
            } else if (v.Nothing) {
                return "Nothing";
            } else {
                // Prints by index, so the integer must lie within 0 to enumId.Length-1.
                return enumId[v.Int];
            }
        }
    }
}
