/*
 * Yields the character count of a string value. Undefined and Nothing pass through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprStringLength : Expr
	{
		internal Expr e;
		
		public ExprStringLength(Expr e)
		{
			this.e = e;
		}
		
		public override Value eval(Env env)
		{
			Value v =  e.eval(env);
			if (v.Undefined || v.Nothing)
				return v;
			// Length counts UTF-16 code units.
			return ValueInt.New(v.String.Length);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
