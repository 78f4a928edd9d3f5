/*
 * Wraps a double as a runtime value, and New reuses shared instances for 0.0 and 1.0. Zero counts
 * as equal to Nothing. Whole numbers print without a fraction, and other values print in invariant
 * format.
 */
using Cyvevia;
using System.Globalization;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueDouble : Value {

	  private static ValueDouble valueDouble0=new ValueDouble(0.0);
	  private static ValueDouble valueDouble1=new ValueDouble(1.0);

	  /// <summary>
	  /// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
	  /// </summary>
	  public override int Int
		{ get{ return (int) value_Renamed;}}

	  public override double Double
		{ get{ return value_Renamed;}}
		
	  double value_Renamed;

	  public ValueDouble(double d)
	  { value_Renamed=d;}

	  public static ValueDouble New(double d)
	  {	if (d==0.0)
		{ return valueDouble0;}
	    else if (d==1.0)
		{ return valueDouble1;}
		  else return new ValueDouble(d);
	  }

	  public override Value subClassEqq(Value v)
	  {	if (v.Undefined) return v;
	    else if (v.Nothing)
		{ if (value_Renamed == 0.0) return ValueInt.valueInt1;
		  else return ValueInt.valueInt0;
		}
	    else
		{ if (value_Renamed == v.Double) return ValueInt.valueInt1;
		  else return ValueInt.valueInt0;
		}
	  }

	  public override bool equals(Value v)
	  {	if (v.Undefined) return false;
	    else if (v.Nothing) return false;
	    else return value_Renamed == v.Double;
	  }

	  public override bool equalsNothing()
	  { return value_Renamed==0.0;}

	  /// <summary>
	  /// A value such as 3.0 equals its int cast and prints as 3, while 2.5 takes the formatted
	  /// branch and prints 2.5.
	  /// </summary>
	  override public string ToString()
	  {	if (value_Renamed==(int) value_Renamed)
		{ return base.toString(System.Convert.ToString((int) value_Renamed));}
		else
		{ NumberFormatInfo info=
				(NumberFormatInfo) CultureInfo.InvariantCulture.NumberFormat.Clone();
		  // The invariant format is cloned because it is read-only, and the separators are then
		  // set explicitly on the copy.
		  info.NumberGroupSeparator="";
		  info.NumberDecimalSeparator=".";
		  info.CurrencyDecimalSeparator=".";
		  info.CurrencyGroupSeparator="";

		  return base.toString(value_Renamed.ToString(
		      info
		    ));
		}
	  }
	}
}
