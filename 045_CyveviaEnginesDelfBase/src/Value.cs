/*
 * Base class for all runtime values, which are themselves expressions whose evaluation returns the
 * value unchanged. The default accessors give neutral results (empty string, 0, 0.0, false, an
 * Undefined date), so each subclass overrides only what applies to it. eqq returns a Value so that
 * Undefined can propagate, while equals answers with a plain bool.
 */
using Cyvevia;
using System;


namespace Cyvevia.Engines.Delf.Base
{
	/******************************************************
	Denna klassen innehåller metoder som kan anropas på varje värde.
	******************************************************/
	public abstract class Value : Expr {

	  public virtual string String
				{ get{ return "";}}

	  public virtual int Int
		{ get{ return 0;}}

	  public virtual double Double
		{ get{ return 0.0;}}
	  
	  public virtual bool Undefined
		{ get{ return false;}}
		
      public virtual bool Nothing
        { get{ return false;}}
			  
      public virtual Value Date
		{ get{ return ValueUndefined.valueUndefined;}}
			  
	  public override Value eval(Env env)
	  { return this;}
			  
	  public object convCache=null;

	  public virtual Value eqq(Value v)
	  { return subClassEqq(v);}

	  public abstract bool equals(Value v);

	  public abstract Value subClassEqq(Value v);

	  public virtual bool equalsNothing()
	  { return false;}

	  /// <summary>
	  /// The default is an empty array, taken from a freshly built empty ValueList.
	  /// </summary>
	  public virtual Value[] getValueList()
	  { return ValueList.New((Value[]) null).getValueList();
	  }
	  
	  public abstract override string ToString();

	  public virtual string toString(string s)
	  { return s;
	  }

	}
}
