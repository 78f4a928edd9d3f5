/*
 * Parses text into String values: the words Nothing and Undefined map to their shared singletons,
 * and anything else must be a double-quoted literal.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class TypeString : Type {

	  public TypeString(int n): base(n) {}

		override public string ToString()
		{ return "String";}

		override public Value parseValue(Token t)
		{	string s;

			s=t.nextToken();
			if (s.Equals("Nothing"))
			{ return ValueNothing.valueNothing;}
			else
			if (s.Equals("Undefined")) {
				return ValueUndefined.valueUndefined;
			}
			else
			{ t.unGet();
			  System.Text.StringBuilder sb
				=new System.Text.StringBuilder();
			  // The token was pushed back, so whitespace is skipped again and the literal must
			  // open with a double quote.
			  t.skipWhite();
			  if (t.nextChar()!='"') throw new ParseError();
			  while (true)
			  { char c=t.nextChar();
				if (c=='"')  break;
			    // A backslash is dropped and the character after it is kept as is, so the input
			    // "a\"b" yields a"b.
			    if (c=='\\') c=t.nextChar();
				sb.Append(c);
			  }
			  return ValueString.New(sb.ToString());
			}
		}

		override public string toString(Value v)
		{ return v.ToString();
		}
	}
}
