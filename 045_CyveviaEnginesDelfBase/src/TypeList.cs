/*
 * Parses and prints lists whose elements all share one element Type, handing each item to that
 * type's parseValue and toString. Parsing reads "[", then items separated by commas up to "]",
 * grows a working array as needed, and passes the array with its used count to ValueList.New. For
 * Integer elements, "a-b" expands to every integer from a to b inclusive.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {
    /// <summary> 
    /// Type representing the builtin type lists. 
    /// </summary> 
    public class TypeList : Type {
        internal Type type;

        public TypeList(Type type) : base(TypetagList)  {
            this.type = type;
        }

        public virtual Type Type {
            get {
                return type;
            }
        }

        public override String ToString() {
            return "[ " + type.ToString() + " ]";
        }

        public override Value parseValue(Token t) {
            String s = t.nextToken();
            if (s.Equals("Nothing")) {
                return ValueNothing.valueNothing;
            } else if (s.Equals("Undefined")) {
                return ValueUndefined.valueUndefined;
            } else {
                if (s.Equals("[")) {
                    int n = 0;
                    int n_max = 10;
                    // Starts with room for 10 items and doubles the array whenever it fills.
                    Value[] l = new Value[n_max];
                    s = t.nextToken();
                    // An empty list "[]" returns at once with count 0.
                    if (s.Equals("]")) return ValueList.New(l, n);
                    // unGet rewinds to just before the peeked token, so the element parser sees
                    // the first item.
                    t.unGet(); 
                    for(;;) {
                        if (n >= n_max) {
                            Value[] lnew = l; n_max *= 2; l = new Value[n_max];
                            Array.Copy(lnew, 0, l, 0, n);
                        }
                        l[n++] = type.parseValue(t);
                        // Reading with minus splits off a '-' after an item, so a range can be
                        // recognised.
                        s = t.nextToken(true);
                        // Range syntax applies only to TypeInt elements; for [1-4,9], 1 is stored,
                        // the loop adds 2, 3 and 4, and then 9 follows.
                        if (s.Equals("-") && type is TypeInt) {
                            Value iitem = type.parseValue(t);
                            s = t.nextToken(true); // this is "]" or ","
                            // If either end is Nothing or Undefined, the second end is dropped and
                            // no values are added.
                            if (l[n-1] is ValueInt && iitem is ValueInt) {
                                int n_start = l[n-1].Int;
                                int n_end = iitem.Int;
                                // conservative allocation check:
                                int n_new = n_end-n_start+n;
                                // Grows the array to n_end - n_start + n + 1 before adding, which
                                // covers the n_end - n_start new values; when n_end is below
                                // n_start the loop adds nothing.
                                if (n_new > n_max) {
                                    Value[] lnew = l;
                                    n_max = n_new+1; l = new Value[n_max];
                                    Array.Copy(lnew, 0, l, 0, n);
                                }
                                // add the included values to the list
                                for (int i = n_start+1; i <= n_end; i++) {
                                    l[n++] = ValueInt.New(i);
                                }
                            }
                        }
                        if (s.Equals("]")) return ValueList.New(l, n);
                        if (!s.Equals(",")) throw new ParseError();
                    }
                }
                // Any first token other than "[", Nothing or Undefined is rejected.
                throw new ParseError();
            }
        }
   
        public override String toString(Value v) {
            if (v.Undefined) {
                return "Undefined";
            } else if (v.Nothing) {
                return "Nothing";
            } else {
                // Elements are printed through the element type, so a TypeBool list prints as
                // [True,False].
                Value[] vl = ((ValueList) v).getValueList();
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                s.Append("[");
                for (int i = 0; i < vl.Length; i++) {
                    if (i > 0) s.Append(",");
                    s.Append(type.toString(vl[i]));
                }
                s.Append("]");
                return s.ToString();
            }
        }
    }
}
