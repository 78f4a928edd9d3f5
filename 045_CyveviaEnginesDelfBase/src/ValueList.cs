/*
 * Holds an ordered array of values for lists and tuples. A null or empty input becomes a
 * zero-length array, so getValueList does not return null. Element-wise comparisons stop at the
 * first mismatch, and an empty list counts as equal to Nothing.
 */
using Cyvevia;
using System;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueList : Value {
	  Value[] valueList;

	  static ValueList valueListEmpty=new ValueList(new Value[0]);

	  public ValueList(Value[] vl)
	  { if (vl==null)
		{ valueList=new Value[0];}
	    else
		{ valueList=vl;}
	  }

	  /// <summary>
	  /// Copies the first len elements, so later changes to vl do not reach this list; a len above
	  /// vl.Length makes Array.Copy throw.
	  /// </summary>
	  public ValueList(Value[] vl, int len)
	  {	valueList=new Value[len];
		Array.Copy(vl,0,valueList,0,len);
	  }

	  public static Value New(Value[] vl)
	  {	if (vl==null || vl.Length==0)
		{ return new ValueList(null);}
	    else
		{ return new ValueList(vl);}
	  }

	  /// <summary>
	  /// Builds a list of lists: each inner array becomes its own ValueList element, so two rows of
	  /// three values give a two-element list of three-element lists.
	  /// </summary>
	  public static Value New(Value[][] vll)
	  {	if (vll==null || vll.Length==0)
		{ return new ValueList(null);}
	    else
		{ Value[] vl=new Value[vll.Length];
		  for (int i=0; i<vll.Length; i++)
		  { vl[i]=ValueList.New(vll[i]);}
		  return new ValueList(vl);
		}
	  }

	  /// <summary>
	  /// A len of 0 gives an empty list without reading vl, which may then be null.
	  /// </summary>
	  public static Value New(Value[] vl, int len)
	  {	if (len==0)
		{ return new ValueList(null);}
	    else
		{ return new ValueList(vl,len);}
	  }

	  public override Value[] getValueList()
	  { return valueList;
	  }

	  public override Value subClassEqq(Value v)
	  {	if (v.Undefined) return v;
	    else if (v.Nothing)
		{ if (valueList.Length==0)
		  { return ValueInt.New(1);}
		  return ValueInt.New(0);
		}
	    else
		{ ValueList t=(ValueList) v;
		  if (valueList.Length!=t.valueList.Length)
		  { return ValueInt.New(0);}
		  else
		  { for (int i=0; i<valueList.Length; i++)
		    { Value x=valueList[i].eqq(t.valueList[i]);
			  // An Undefined element result makes the whole comparison Undefined at once, even if
			  // a later element would differ.
			  if (x.Undefined) return ValueUndefined.valueUndefined;
		      // At the first unequal pair, the zero result itself is returned.
		      if (x.Int==0) return x;
		    }
		    return ValueInt.New(1);
		  }
		}
	  }

	  public override bool equals(Value v)
	  {	if (v.Undefined) return false;
	    else if (v.Nothing) return false;
	    else
		{ ValueList t=(ValueList) v;
		  if (valueList.Length!=t.valueList.Length)
		  { return false;}
		  else
		  { for (int i=0; i<valueList.Length; i++)
		    { if (!valueList[i].equals(t.valueList[i]))
			  { return false;}
		    }
		  }
		  return true;
		}
	  }

	  public override bool equalsNothing()
	  { return valueList.Length==0;}

	  /// <summary>
	  /// Elements print through their own ToString, so strings inside the list keep their quotes.
	  /// </summary>
	  public override string ToString()
	  {	System.Text.StringBuilder sb= new System.Text.StringBuilder();
		sb.Append("[");
		for (int i=0; i<valueList.Length; i++)
		{ if (i>0) sb.Append(",");
		  sb.Append(valueList[i].ToString());
		}
		sb.Append("]");
	    return base.toString(sb.ToString());
	  }

	}
}
