namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprString2Int : Expr
	{
		internal Expr e;

	    public ExprString2Int(Expr e)
	    {
	        this.e = e;
	    }

	    public override Value eval(Env env)
	    {
	        Value v = e.eval(env);
			if (v.Undefined || v.Nothing)
			return v;
		    else
		    {
				string s = v.String;
		        // An empty string maps to Nothing rather than Undefined.
		        if (s.Length == 0)
				return ValueNothing.valueNothing;
				else
				{
					try
					{
			        	// Strings that are not numbers, or whose value lies outside the Int32 range,
			        	// yield Undefined.
			        	int i = Int32.Parse(s);
				    	return ValueInt.New(i);
					}
					catch(OverflowException)
			    	{
			        	return ValueUndefined.valueUndefined;
					}
					catch(FormatException)
			    	{
			        	return ValueUndefined.valueUndefined;
					}
		        }
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
