/*
 * Parses Ssn values written between << and >> one character at a time, so the text may hold spaces
 * and punctuation that the tokenizer would split on; values are printed by their ToString.
 */
using System;
using System.Text;

namespace Cyvevia.Engines.Delf.Base {

    /// <summary> 
    /// Type representing the builtin type Ssn - currently used to define
    /// an ordinary string.
    /// </summary> 
    public class TypeSsn : Type {
        public TypeSsn(int n) : base(n) {
        }
        public override String ToString() {
            return "Ssn";
        }

        // e.g. for "Nothing" returns valueNothing
        public override Value parseValue(Token t) {
            String s = t.nextToken();
            if (s.Equals("<<")) {
                // flag marks a pending single '>': a second '>' in a row ends the text, while a
                // lone '>' followed by any other character is kept as literal text.
                bool flag = false;
                StringBuilder sb = new StringBuilder();
                for(;;) {
                    // Characters are read raw, so spaces after "<<" become part of the value;
                    // nextChar throws ParseError if the input ends before the closing >>.
                    char c = t.nextChar();
                    if (c == '>') {
                        if (flag) break;
                        flag = true;
                    } else {
                        if (flag) sb.Append(">");
                        flag = false;
                        sb.Append(c);
                    }
                }
                // An empty body, "<<>>", yields Nothing instead of an empty Ssn.
                if (sb.ToString()=="") return ValueNothing.valueNothing;
                else return ValueSsn.New(sb.ToString());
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
