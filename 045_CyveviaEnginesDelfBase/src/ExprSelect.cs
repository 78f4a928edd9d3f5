/*
 * Picks an element from a list by a 1-based index. Undefined or Nothing on either input gives
 * Undefined.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSelect : Expr
	{
		internal Expr index;
		internal Expr list;
		
	    public ExprSelect(Expr index, Expr list)
	    {
	        this.index = index;
		this.list = list;
	    }

	    public override Value eval(Env env)
	    {
	        Value iv = index.eval(env);
	        // The list is not evaluated at all when the index is Undefined or Nothing.
	        if (iv.Undefined || iv.Nothing)
	            return ValueUndefined.valueUndefined;
	        else
	        {
	            Value lv = list.eval(env);
	            if (lv.Undefined || lv.Nothing)
	                return ValueUndefined.valueUndefined;
	            else
	            {
	                Value[] vl = lv.getValueList();
	                int ii = iv.Int;
	                // For a three-element list, index 1 picks vl[0] and index 3 picks vl[2]. Index
	                // 0 or 4 gives Undefined.
	                if (ii < 1 || ii > vl.Length) 
	                {
	                    return ValueUndefined.valueUndefined;
	                } 
	                else 
	                {
	                    return vl[ii - 1];
	                }
	            }
	        }
	    }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
