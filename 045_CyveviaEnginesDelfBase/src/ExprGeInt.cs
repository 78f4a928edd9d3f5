/*
 * Compares both operands as integers and yields ValueInt of whether left >= right.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprGeInt : ExprBinOp
	{
		public ExprGeInt(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return ValueInt.New(lv.Int >= rv.Int);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
