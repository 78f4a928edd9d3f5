/*
 * Compares two dates by their integer form and yields ValueInt of whether they differ.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprNeqDate : ExprBinOp
	{
		public ExprNeqDate(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return ValueInt.New(lv.Int != rv.Int);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
