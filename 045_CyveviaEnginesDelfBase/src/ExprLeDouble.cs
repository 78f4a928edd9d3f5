/*
 * Compares both operands as doubles and wraps whether left <= right in a ValueInt.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprLeDouble : ExprBinOp
	{
		public ExprLeDouble(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return ValueInt.New(lv.Double <= rv.Double);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
