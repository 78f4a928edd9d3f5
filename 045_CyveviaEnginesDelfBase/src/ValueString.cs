/*
 * Holds a string as a runtime value, with one shared instance for the empty string. Only an empty
 * string counts as equal to Nothing, and other comparisons are ordinal. ToString produces a
 * double-quoted literal with quotes and backslashes escaped, the form that TypeString.parseValue
 * reads back.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueString : Value {
	  internal string s;
		
	  public override string String
	    { get{ return s;}
		}
		    
	  public ValueString(string s)
	  { this.s=s;}

	  public static ValueString valueString0=new ValueString("");

	  /// <summary>
	  /// s must not be null, because its Length is read.
	  /// </summary>
	  public static ValueString New(string s)
	  { if (s.Length==0)
		{ return valueString0;}
	    else
		{ return new ValueString(s);}
	  }

	  /* equals */
	  public override Value subClassEqq(Value v)
	  {	if (v.Undefined) return v;
	    else if (v.Nothing)
		{ if (s.Length==0)
		  { return ValueInt.valueInt1;}
		  else { return ValueInt.valueInt0;}
		}
	    else
		{ return ValueInt.New
						(string.CompareOrdinal(s, ((ValueString) v).s)==0);
		}
	  }

	  public override bool equals(Value v)
	  {	if (v.Undefined) return false;
	    else if (v.Nothing) return false;
	    else return s.Equals(((ValueString) v).s);
	  }

	  public override bool equalsNothing()
	  { return object.ReferenceEquals(s, ""); }

	  override public string ToString()
	  { System.Text.StringBuilder sb=
			new System.Text.StringBuilder(s.Length*2+2);
	    sb.Append('"');
	    // Only quotes and backslashes are escaped, so the text a"b prints as "a\"b".
	    for (int i=0; i< s.Length; i++)
	    	switch(s[i])
		    { case '"':  sb.Append("\\\"");
				         break;
		      case '\\': sb.Append("\\\\");
				         break;
		      default:   sb.Append(s[i]);
				         break;
		    }
	    sb.Append('"');
	    return base.toString(sb.ToString());
	  }

	}
}
