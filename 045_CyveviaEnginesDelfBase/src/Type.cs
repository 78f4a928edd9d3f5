using System;

namespace Cyvevia.Engines.Delf.Base {
    /// <summary>
    /// This class embodies Delf types; it can be used as an
    /// additional runtime type restriction for domain descriptions. <p>
    ///
    /// There are subclasses of Type that cover the basic types
    /// <code>int</code>, <code>double</code>, <code>boolean</code>,
    /// and <code>String</code> as well as several subtypes of int,
    /// double and String, like <code>TypeDate</code> or
    /// <code>TypeSsn</code>. <p>
    ///
    /// Values are represented as objects of type Value.
    /// For example, the basic type  
    /// <code>integer</code> corresponds
    /// to the subclass  <code>TypeInt</code>, and  <code>ValueInt</code>
    /// is a subclass of  <code>Value</code> used to represent 
    /// integer values.  <p>
    ///
    /// The variables typeInt, typeBool, 
    /// etc. provide prototypes which are initialized when the 
    /// system starts and will be used throughout the system.
    /// </summary>

    public abstract partial class Type {
        // The following tags are assigned consecutively to type values
        // in the order they appear in the type system.
        ///<summary> Type tag for TypeInt. </summary>
        public const int TypetagInt = 0;
        ///<summary> Type tag for encloser nodes. </summary>
        public const int TypetagEnclNo = 1;
        ///<summary> Type tag for instance nodes. </summary>
        public const int TypetagInstanceNo = 2;
        ///<summary> Type tag for TypeAmount. </summary>
        public const int TypetagAmount = 3;
        ///<summary> Type tag for TypeBool. </summary>
        public const int TypetagBool = 4;
        ///<summary> Type tag for TypeDouble. </summary>
        public const int TypetagDouble = 5;
        ///<summary> Type tag for TypeShare. </summary>
        public const int TypetagShare = 6;
        ///<summary> Type tag for TypePercent. </summary>
        public const int TypetagPercent = 7;
        ///<summary> Type tag for TypeCurrency. </summary>
        public const int TypetagCurrency = 8;
        ///<summary> Type tag for TypeString. </summary>
        public const int TypetagString = 9;
        ///<summary> Type tag for TypeDate. </summary>
        public const int TypetagDate = 10;
        ///<summary> Type tag for TypeSsn. </summary>
        public const int TypetagSsn = 11;
        ///<summary> Type tag for extended types in general. </summary>
        public const int TypetagEncoded = 12;
        ///<summary> Type tag for TypeList. </summary>
        public const int TypetagList = 13;
        ///<summary> Type tag for TypeTuple. </summary>
        public const int TypetagTuple = 14;

        ///<summary> Type tag for TypeEnum. </summary>
        public const int TypetagEnum = 15;

        /// <summary>
        /// Number as given at construction; it may exceed TypetagEncoded for extended types, which
        /// TypeNo then reports as TypetagEncoded.
        /// </summary>
        private int typeNo;

        // type descriptors
        public static TypeInt typeInt = new TypeInt(TypetagInt);
        /// <summary>
        /// Several prototypes share one class and differ only in tag: EnclNo, InstanceNo and Amount
        /// parse and print as integers; Share, Percent and Currency parse and print as doubles.
        /// </summary>
        public static TypeInt typeEnclNo = new TypeInt(TypetagEnclNo);
        public static TypeInt typeInstanceNo = new TypeInt(TypetagInstanceNo);
        public static TypeInt typeAmount = new TypeInt(TypetagAmount);
        public static TypeBool typeBool = new TypeBool(TypetagBool);
        public static TypeDouble typeDouble = new TypeDouble(TypetagDouble);
        public static TypeDouble typeShare = new TypeDouble(TypetagShare);
        public static TypeDouble typePercent = new TypeDouble(TypetagPercent);
        public static TypeDouble typeCurrency = new TypeDouble(TypetagCurrency);
        public static TypeString typeString = new TypeString(TypetagString);
        public static TypeDate typeDate = new TypeDate(TypetagDate);
        public static TypeSsn typeSsn = new TypeSsn(TypetagSsn);
        /// <summary>
        /// typeAny uses the parameterless constructor, so its tag is TypetagEncoded.
        /// </summary>
        public static TypeAny typeAny = new TypeAny();

        /// <summary> 
        /// Parses a value of this type from a string. Needed by Prolog parser.
        /// </summary> 
        public abstract Value parseValue(Token s);


        /// <summary> 
        /// Parses a value from the given string; the whole string
        /// must be consumed.
        /// </summary> 
        public virtual Value parseValue(String s) {
            Token t = new Token(s);
            Value v = parseValue(t);
            // Leftover input other than space separators rejects the whole string, so "1 2" fails
            // for an integer type even though "1" parsed.
            if (!t.atEnd())
                throw new ParseError();
            return v;
        }

        /// <summary> 
        /// Returns a String representation of a value of this type. Needed by
        /// Prolog printer. 
        /// </summary> 
        public abstract String toString(Value v);

        /// <summary> 
        /// Returns the extended type id for this type, i.e. the
        /// type number as it was given, even if it is above TypetagEncoded.
        /// </summary> 
        public virtual int ExtendedTypeNo {
            get {
                return typeNo; 
            }
        }

        /// <summary> 
        /// Returns the type id for this type. <p>
        /// Builtin types are represented by their type tags.
        /// Types with a number above TypetagEncoded are represented by 
        /// TypetagEncoded; their own number is returned by ExtendedTypeNo.
        /// </summary> 
        public virtual int TypeNo {
            get {
                // A type built with number 20 reports TypeNo 12 and ExtendedTypeNo 20; numbers up
                // to 12 pass through unchanged.
                if (typeNo > TypetagEncoded) return TypetagEncoded;
                else return typeNo;
            }
        }

        public Type(int n) {
            typeNo = n;
        }

        public Type() {
            // Types without a number of their own get the generic encoded tag.
            typeNo = TypetagEncoded;
        }

        public override String ToString() {
            // Shows the raw number, not the collapsed TypeNo; subclasses print a type name
            // instead.
            return "Type#" + typeNo;
        }
    }
}
