/*
 * Evaluates two arguments in the caller's environment, pushes their values into a new child Env in
 * order, and evaluates the function expression there.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprFun2 : Expr
	{
		internal int funNo;
		internal Expr fun;
		internal Expr arg0, arg1;

		public ExprFun2(Expr fun, Expr arg0, Expr arg1)
		{
			this.fun = fun;
			this.arg0 = arg0;
			this.arg1 = arg1;
		}

		public ExprFun2(int funNo, Expr fun, Expr arg0, Expr arg1)
		{
		    this.funNo = funNo;
			this.fun = fun;
			this.arg0 = arg0;
			this.arg1 = arg1;
		}
		
		public override Value eval(Env env)
		{
			Value v0, v1;
	        Env local_env = new Env(env, false);
			// Both arguments are evaluated in env, left to right; local_env receives only their
			// values, first then second.
			v0 = arg0.eval(env);
			local_env.push(v0);
			v1 = arg1.eval(env);
			local_env.push(v1);
	        	return fun.eval(local_env);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
