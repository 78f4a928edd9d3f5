/*
 * Returns the unique form of an SSN value. Nothing and Undefined are passed through unchanged.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSSNUnique : Expr
	{
		internal Expr e;

		public ExprSSNUnique(Expr e)
		{
			this.e = e;
		}
		
		public override Value eval(Env env)
		{
			Value lv = e.eval(env);
			if (lv.Nothing || lv.Undefined)
			return lv;
		    	else
	        		return ((ValueSsn)lv).getUnique();
		}		
	}
} // End of namespace Cyvevia.Engines.Delf.Base
