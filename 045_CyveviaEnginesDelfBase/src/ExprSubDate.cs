/*
 * Moves a date backwards by the right operand. A Nothing date passes through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSubDate : ExprBinOp
	{
		public ExprSubDate(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    if (lv.Nothing)
		        return lv;
		    else 
		        return ((ValueDate)lv).add(-rv.Int);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
