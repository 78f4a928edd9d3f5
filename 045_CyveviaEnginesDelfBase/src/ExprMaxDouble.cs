/*
 * Returns whichever operand is larger as a double; a tie returns the right operand itself.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprMaxDouble : ExprBinOp
	{
		public ExprMaxDouble(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return lv.Double > rv.Double ? lv : rv;
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
