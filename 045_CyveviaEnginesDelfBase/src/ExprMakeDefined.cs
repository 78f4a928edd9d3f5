/*
 * Turns an Undefined result into Nothing and passes every other value through unchanged.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprMakeDefined : Expr
	{
		protected internal Expr e;
		
		public ExprMakeDefined(Expr e)
		{
			this.e = e;
		}
		
		public override Value eval(Env env)
		{
			Value v = e.eval(env);
		    if (v.Undefined)
		        v = ValueNothing.valueNothing;
			return v;
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
