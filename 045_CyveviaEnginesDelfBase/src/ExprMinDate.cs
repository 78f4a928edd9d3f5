/*
 * Returns whichever date operand has the smaller integer form; a tie returns the right operand.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprMinDate : ExprBinOp
	{
		public ExprMinDate(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return lv.Int < rv.Int ? lv : rv;
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
