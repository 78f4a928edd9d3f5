/*
 * Evaluates the function expression with no arguments, in a new Env built from the caller's
 * environment.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprFun0 : Expr
	{
		internal int funNo;
		internal Expr fun;

		public ExprFun0(Expr fun)
		{
			this.fun = fun;
		}

		public ExprFun0(int funNo, Expr fun)
		{
		    this.funNo = funNo;
			this.fun = fun;
		}
		
		public override Value eval(Env env)
		{
			Env local_env = new Env(env, false);
	        return fun.eval(local_env);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
