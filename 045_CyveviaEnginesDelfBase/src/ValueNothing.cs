/*
 * The single shared Nothing value, which New returns. Comparing it with a value that is not
 * Nothing asks that value's eqq, so the other side's rule decides; for example, an int equals
 * Nothing only when it is zero.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueNothing : Value {

	  public static ValueNothing valueNothing = new ValueNothing();

	  public override bool Nothing
	  { get{ return true;}}

	  public static ValueNothing New()
	  { return valueNothing;}

	  public override Value subClassEqq(Value v)
	  { if (v.Nothing)
		{ return ValueInt.valueInt1;}
	    else
		{ return v.eqq(this);}
	  }

	  public override bool equals(Value v)
	  { return v.Nothing;}

	  public override bool equalsNothing()
	  { return true;}

	  override public string ToString()
	  { return base.toString("Nothing");
	  }
	}
}
