/*
 * Parses and prints the Boolean type, storing truth values as ValueInt 0 and 1 rather than as a
 * separate boolean value.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {

    /// <summary> 
    /// Type representing the builtin Delf type "Boolean".
    /// </summary> 
    public class TypeBool : Type {
        public TypeBool(int n) : base(n) {
        }
        public override String ToString() {
            return "Boolean";
        }

        // e.g. for "Nothing" returns valueNothing
        public override Value parseValue(Token t) {
            String s = t.nextToken();
            // Keywords are matched exactly and with case, so "false" or "TRUE" raise ParseError; 0
            // and 1 are the only numbers accepted.
            if (s.Equals("False")) {
                return ValueInt.New(0);
            } else if (s.Equals("True")) {
                return ValueInt.New(1);
            } else if (s.Equals("0")) {
                return ValueInt.New(0);
            } else if (s.Equals("1")) {
                return ValueInt.New(1);
            } else if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                throw new ParseError();
            }
        }

        public override String toString(Value v) {
            // Undefined and Nothing are tested before Int, so the special values never reach the
            // numeric check.
            if (v.Undefined) {
                return "Undefined";
            } else if (v.Nothing) {
                return "Nothing";
            } else if (v.Int == 0) {
                return "False";
            } else return "True";
        }
    }
}
