/*
 * Converts any evaluated value to a string value through its ToString text.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSSN2String : Expr
	{
		protected internal Expr e;

	    public ExprSSN2String(Expr e)
	    {
	        this.e = e;
	    }

	    public override Value eval(Env env)
	    {
		    Value lv = e.eval(env);
				return ValueString.New(lv.ToString());
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
