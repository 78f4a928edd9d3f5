/*
 * Generic inequality: it negates the result of eqq. An Undefined comparison stays Undefined.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprNeqAny : ExprBinOp
	{
		public ExprNeqAny(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
			Value v = lv.eqq(rv);
			if (v.Undefined)
			return v;
			else
			{
				// Any nonzero equality result becomes 0, and zero becomes 1.
				int vdst = v.Int != 0 ? 0 : 1;
				return ValueInt.New(vdst);
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
