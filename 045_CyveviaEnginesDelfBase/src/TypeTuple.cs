/*
 * Describes a tuple type by the ordered element types given at construction. parseValue accepts
 * Nothing, Undefined or a bracketed, comma-separated list, and hands each element to its own
 * type's parser in order, so element i must match typeList[i]. toString renders each element
 * through its matching type in the same order.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class TypeTuple : Type {
	  internal Type[] typeList;

	  public virtual Type[] TypeList
    { get
      { return typeList;}
	  }

	  public TypeTuple(Type[] typeList) : base(14)
	  { this.typeList=typeList;}

		override public string ToString()
		{ return "Tuple";}
		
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
			if (s.Equals("(") || s.Equals("["))
			{ int n=typeList.Length;
			  Value[] vl=new Value[n];
			  for (int i=0; i<n; i++)
			  { vl[i]=typeList[i].parseValue(t);
			    s=t.nextToken();
				// Every element but the last must be followed by a comma; after the last one, s
				// holds the closing token checked below.
				if (i<n-1 && !s.Equals(",")) throw new ParseError();
			  }
			  // Either bracket closes either opener, so "(1,2]" is accepted.
			  if (!s.Equals(")") && !s.Equals("]")) throw new ParseError();
			  return ValueList.New(vl);
			}
			else throw new ParseError();
		}

		override public string toString(Value v)
		{ if (v.Undefined) return "Undefined";
		  else if (v.Nothing) return "Nothing";
		  else
		  { string s=new System.Text.StringBuilder("( ").ToString();
			Value[] vl=((ValueList) v).getValueList();
			for (int i=0; i<typeList.Length; i++)
			{ if (i>0) s+=" , ";
			  s+=typeList[i].toString(vl[i]);
			}
			s+=" )";
			return s;
		  }
		}
	}
}
