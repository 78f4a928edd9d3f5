/*
 * Subtracts two doubles. It returns Nothing only when both sides are Nothing.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprSubDouble : ExprBinOp
	{
		public ExprSubDouble(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    // When only one side is Nothing, both sides are still read through Double.
		    if (lv.Nothing && rv.Nothing) 
		    {
		        return lv;
		    } 
		    else
		    {
		        return ValueDouble.New(lv.Double - rv.Double);
		    }
		}

	}
} // End of namespace Cyvevia.Engines.Delf.Base
