/*
 * Returns whichever operand has the smaller Int; on a tie such as 3 and 3, the right operand.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprMinInt : ExprBinOp
	{
		public ExprMinInt(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return lv.Int < rv.Int ? lv : rv;
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
