/*
 * Evaluates three arguments in the caller's environment, pushes their values into a new child Env,
 * and evaluates the function expression in that Env.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprFun3 : Expr
	{
		internal int funNo;
		internal Expr fun;
		internal Expr arg0;
		internal Expr arg1;
		internal Expr arg2;

		public ExprFun3(Expr fun, Expr arg0, Expr arg1, Expr arg2)
		{
			this.fun = fun;
			this.arg0 = arg0;
			this.arg1 = arg1;
			this.arg2 = arg2;
		}

		public ExprFun3(int funNo, Expr fun, Expr arg0, Expr arg1, Expr arg2)
		{
			this.funNo = funNo;
			this.fun = fun;
			this.arg0 = arg0;
			this.arg1 = arg1;
			this.arg2 = arg2;
		}
		
			public override Value eval(Env env)
		{
			Value v0, v1, v2;
	        	Env local_env = new Env(env, false);
			// Each argument is evaluated in env and pushed before the next one is evaluated, so
			// the push order is arg0, arg1, arg2, matching the binding positions the function
			// expression reads.
			v0 = arg0.eval(env);
			local_env.push(v0);
			v1 = arg1.eval(env);
			local_env.push(v1);
			v2 = arg2.eval(env);
			local_env.push(v2);
	        	return fun.eval(local_env);
		    }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
