/*
 * Multiplies two integers. If either side is Nothing, that side is returned, with the left side
 * checked first.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprMulInt : ExprBinOp
	{
		public ExprMulInt(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    if (lv.Nothing)
		        return lv;
		    else if (rv.Nothing)
		        return rv;
		    else
		        return ValueInt.New(lv.Int * rv.Int);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
