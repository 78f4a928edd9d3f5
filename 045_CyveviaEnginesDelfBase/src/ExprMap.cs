/*
 * Applies a function expression to each element of a list and returns the results as a new list.
 * Undefined and Nothing inputs are returned as they are.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprMap : Expr
	{
		protected internal Expr fun;
		protected internal Expr exprList;

		public ExprMap(Expr fun, Expr exprList)
		{
			this.fun = fun;
			this.exprList = exprList;
	    }
		
		public override Value eval(Env env)
		{
			Value vlist = exprList.eval(env);
			if (vlist.Undefined || vlist.Nothing)
			return vlist;
		    	else
			{
				Value[] vl = ((ValueList)vlist).getValueList();
				Value[] vl0 = new Value[vl.Length];
				for (int i = 0; i < vl.Length; i++)
				{
				        // The element is pushed onto the caller's env so the function expression
				        // sees it as the newest binding. It is popped right after, so the env is
				        // back to its earlier state for the next element.
				        env.push(vl[i]);
					vl0[i] = fun.eval(env);
					env.pop();
		        }
			return ValueList.New(vl0);
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
