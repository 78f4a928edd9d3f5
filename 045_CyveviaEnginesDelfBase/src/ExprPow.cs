/*
 * Raises the left double to the power of the right. A Nothing on either side gives Nothing.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprPow : ExprBinOp
	{
		public ExprPow(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
	        if (lv.Nothing || rv.Nothing)
	            return ValueNothing.valueNothing;
	        else
	        {
		    	// An ArithmeticException from the power call is turned into Undefined.
		    	try
			{
		    		double l2 = Math.Pow(lv.Double, rv.Double);
				return ValueDouble.New(l2);
			}
			catch(ArithmeticException)
			{
				return ValueUndefined.valueUndefined;
			}
		    }
	        }
}
} // End of namespace Cyvevia.Engines.Delf.Base
