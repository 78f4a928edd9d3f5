/*
 * Evaluates local bindings one after another in a new environment, then evaluates the body in the
 * result.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprLocBind : Expr
	{
		internal LocBind[] locBind;
		internal Expr inExpr;
		
		public ExprLocBind(LocBind locBind, Expr inExpr)
		{
			this.locBind = new LocBind[1];
			this.locBind[0] = locBind;
			this.inExpr = inExpr;
		}

		public ExprLocBind(LocBind[] locBind, Expr inExpr)
		{
			this.locBind = locBind;
			this.inExpr = inExpr;
		}
		
		public override Value eval(Env env)
		{
			// Each binding receives the Env returned by the previous one, so later bindings can
			// use earlier ones. The body sees the final Env.
			Env newEnv = new Env(env);
			for (int i = 0; i < locBind.Length; i++)
				newEnv = locBind[i].eval(newEnv);

			return inExpr.eval(newEnv);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
