/*
 * Hands the lock check to the stored VariableAttr, passing the current environment.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprIsLocked : Expr
	{
		protected internal VariableAttr var;

		public ExprIsLocked(VariableAttr var)
		{
			this.var = var;
		}
		
		public override Value eval(Env env)
		{
			return var.getLockValue(env);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
