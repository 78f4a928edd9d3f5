/*
 * Evaluates one argument in the caller's environment, pushes its value into a new child Env, and
 * evaluates the function expression there.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprFun1 : Expr
	{
		internal int funNo;
		internal Expr fun;
		internal Expr arg0;

		public ExprFun1(Expr fun, Expr arg0)
		{
			this.fun = fun;
			this.arg0 = arg0;
		}

		public ExprFun1(int funNo, Expr fun, Expr arg0)
		{
		    this.funNo = funNo;
			this.fun = fun;
			this.arg0 = arg0;
		}
		
		public override Value eval(Env env)
		{
			Value v0;
			Env local_env = new Env(env, false);
			// The argument is evaluated in env, not local_env; only its value goes into the child.
			v0 = arg0.eval(env);
			local_env.push(v0);
			return fun.eval(local_env);
	    }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
