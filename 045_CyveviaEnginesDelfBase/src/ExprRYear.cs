/*
 * Yields Nothing-aware year-range truth: Undefined if either side is Nothing. Otherwise it is true
 * when right is at least left and the gap is below 550.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprRYear : ExprBinOp
	{
		public ExprRYear(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    if (lv.Nothing || rv.Nothing) 
		        return ValueUndefined.valueUndefined;
		    else
		    {
		        int l2 = lv.Int;
		        int r2 = rv.Int;
		        // With left 100: right 649 gives true, right 650 gives false, and right 99 gives
		        // false.
		        return ValueInt.New(r2 >= l2 && r2 - l2 < 550);
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
