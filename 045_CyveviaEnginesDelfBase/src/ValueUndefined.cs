/*
 * The Undefined value, kept as one shared instance. eqq on it returns it, and the other value
 * classes pass it back when they are compared with it. equals holds only between two Undefined
 * values.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueUndefined : Value {

	  public static ValueUndefined valueUndefined = new ValueUndefined();

	  public override bool Undefined
	  { get{ return true;}}

	  public ValueUndefined()
	  {}

	  public static ValueUndefined New()
	  { return valueUndefined;}

	  public override Value subClassEqq(Value v)
	  { return this;}

	  public override bool equals(Value v)
	  { return v.Undefined;}

	  override public string ToString()
	  { return base.toString("Undefined");
	  }
	}
}
