/*
 * Wraps an int as a runtime value, and New hands out shared instances for common numbers instead
 * of allocating. A bool maps to 1 or 0, which is also how comparison results are expressed.
 * Comparisons against a ValueDouble are handed to the double so that mixed int and double tests
 * compare as doubles. Zero counts as equal to Nothing.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class ValueInt : Value {

	  /// <summary>
	  /// Shared instances: New returns these for -1 through 10, 100, 1000 and 999999.
	  /// </summary>
	  public static ValueInt valueInt_1=new ValueInt(-1);
	  public static ValueInt valueInt0=new ValueInt(0);
	  public static ValueInt valueInt1=new ValueInt(1);
	  public static ValueInt valueInt2=new ValueInt(2);
	  public static ValueInt valueInt3=new ValueInt(3);
	  public static ValueInt valueInt4=new ValueInt(4);
	  public static ValueInt valueInt5=new ValueInt(5);
	  public static ValueInt valueInt6=new ValueInt(6);
	  public static ValueInt valueInt7=new ValueInt(7);
	  public static ValueInt valueInt8=new ValueInt(8);
	  public static ValueInt valueInt9=new ValueInt(9);
	  public static ValueInt valueInt10=new ValueInt(10);
	  public static ValueInt valueInt100=new ValueInt(100);
	  public static ValueInt valueInt1000=new ValueInt(1000);
			  
	  /// <summary>
	  /// New has no case for these year values, so New(1995) allocates a new object rather than
	  /// returning valueInt1995.
	  /// </summary>
	  public static ValueInt valueInt1990=new ValueInt(1990);
	  public static ValueInt valueInt1991=new ValueInt(1991);
	  public static ValueInt valueInt1992=new ValueInt(1992);
	  public static ValueInt valueInt1993=new ValueInt(1993);
	  public static ValueInt valueInt1994=new ValueInt(1994);
	  public static ValueInt valueInt1995=new ValueInt(1995);
	  public static ValueInt valueInt1996=new ValueInt(1996);
	  public static ValueInt valueInt1997=new ValueInt(1997);
	  public static ValueInt valueInt1998=new ValueInt(1998);
	  public static ValueInt valueInt1999=new ValueInt(1999);
	  public static ValueInt valueInt2000=new ValueInt(2000);
			  
	  public static ValueInt valueInt999999=new ValueInt(999999);

	  public override int Int
		{ get{ return value_Renamed;}
	  }

	  public override double Double
		{ get{ return value_Renamed;}
	  }

	  private int value_Renamed;

	  public ValueInt(int i)
	  { value_Renamed=i;}

	  /// <summary>
	  /// Stores 1 for true and 0 for false, matching New(bool).
	  /// </summary>
	  public ValueInt(bool b)
	  {	if (b)
		{ value_Renamed=1;}
	    else
		{ value_Renamed=0;}
	  }

	  /// <summary>
	  /// Example: New(7) returns the shared valueInt7, while New(11) allocates a new object.
	  /// </summary>
	  public static ValueInt New(int i)
	  {	switch (i)
		{ case -1: return valueInt_1;
		  case 0: return valueInt0;
		  case 1: return valueInt1;
		  case 2: return valueInt2;
		  case 3: return valueInt3;
		  case 4: return valueInt4;
		  case 5: return valueInt5;
		  case 6: return valueInt6;
		  case 7: return valueInt7;
		  case 8: return valueInt8;
		  case 9: return valueInt9;
		  case 10: return valueInt10;
		  case 100: return valueInt100;
		  case 1000: return valueInt1000;
		  case 999999: return valueInt999999;
		  default: return new ValueInt(i);
		}
	  }
			  
	  public static ValueInt New(bool b)
	  {	if (b) return valueInt1;
	    else return valueInt0;
	  }

	  /// <summary>
	  /// Undefined is passed back and Nothing matches only zero. A ValueDouble is handed the
	  /// comparison, so 2 against 2.0 gives 1 from the double's side. Any other value is compared
	  /// through its Int property.
	  /// </summary>
	  public override Value subClassEqq(Value v)
	  {	if (v.Undefined) return v;
	    else if (v.Nothing)
		{ if (value_Renamed == 0) return valueInt1;
		  else return valueInt0;
		}
	    else
		{ if (v is ValueDouble) return v.subClassEqq(this);
		  // For a value class that keeps Value's default Int of 0, the result is 1 exactly when
		  // this int is 0.
		  if (value_Renamed == v.Int) return valueInt1;
		  else return valueInt0;
		}
	  }

	  /// <summary>
	  /// Uses the same ordering as subClassEqq, but Undefined and Nothing both give false.
	  /// </summary>
	  public override bool equals(Value v)
	  {	if (v.Undefined) return false;
	    else if (v.Nothing) return false;
	    else
		{ if (v is ValueDouble) return v.equals(this);
		  return value_Renamed == v.Int;
		}
	  }

	  public override bool equalsNothing()
	  { return value_Renamed==0;}

	  public override string ToString()
	  { return base.toString(System.Convert.ToString(value_Renamed));
	  }
	}
}
