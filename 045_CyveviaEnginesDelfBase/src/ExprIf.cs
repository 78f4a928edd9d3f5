/*
 * Evaluates the condition, then only the chosen branch. A nonzero Int selects then and zero
 * selects else.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprIf : Expr
	{
		internal Expr exprIf;
		internal Expr exprThen;
		internal Expr exprElse;

	    public ExprIf(Expr exprIf, Expr exprThen, Expr exprElse)
	    {
	        this.exprIf = exprIf;
	        this.exprThen = exprThen;
	        this.exprElse = exprElse;
	    }

		public override Value eval(Env env)
		{
			Value vi = exprIf.eval(env);
			// An Undefined condition is returned as it is, and neither branch is evaluated.
			if (vi.Undefined)
				return vi;
			else if (vi.Int != 0)
				return exprThen.eval(env);
			else
				return exprElse.eval(env);
	    }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
