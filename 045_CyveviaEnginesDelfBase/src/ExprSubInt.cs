/*
 * Subtracts two integers. It returns Nothing only when both sides are Nothing.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSubInt : ExprBinOp
	{
		public ExprSubInt(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    // When only one side is Nothing, both sides are still read through Int.
		    if (lv.Nothing && rv.Nothing) 
		    {
		        return lv;
		    } 
		    else
		    {
		        return ValueInt.New(lv.Int - rv.Int);
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
