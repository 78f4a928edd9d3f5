/*
 * Multiplies two doubles. If either side is Nothing, that side is returned, with the left side
 * checked first.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprMulDouble : ExprBinOp
	{
		public ExprMulDouble(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    // When both are Nothing, the left operand is the one returned.
		    if (lv.Nothing)
		        return lv;
		    else if (rv.Nothing)
		        return rv;
		    else
		        return ValueDouble.New(lv.Double * rv.Double);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
