namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprRound : ExprBinOp
	{
		public ExprRound(Expr l, Expr r) : base(l, r) {}

		// Relative adjustment applied before rounding
		const double EPS_FACTOR = 001e-14;
		
		/// <summary>
		/// Rounds to rv decimals; a negative rv rounds to tens, hundreds and so on, for example rv
		/// -2 turns 1234 into 1200.
		/// </summary>
		protected internal override Value subClassEval(Value lv, Value rv)
		{
	        double val = lv.Double;
			
			// Adjustment value when checking rounded values
		       	double epsilon = val * EPS_FACTOR;
				
			// Number of decimals to round to
			int decimals = rv.Int;
			int numDecimals = Math.Abs(decimals);
			
			// Scalefactor
			double scalefactor = 1;
			for (int ii = 0; ii < numDecimals; ii++)
				scalefactor *= 10;
			
			if (decimals >= 0)
			{
		        double tmp11 = Math.Round((val + epsilon) * scalefactor);
		        double tmp12 = Math.Round((val - epsilon) * scalefactor);
		        // Uses the nudged-up result if it is even, otherwise the nudged-down one, which
		        // pulls values near a tie toward the result computed from below.
		        val = ((tmp11 % 2 == 0 ? tmp11 : tmp12) / scalefactor);
	        }
			else 
			{
        		double tmp21 = Math.Round((val + epsilon) / scalefactor);
				double tmp22 = Math.Round((val - epsilon) / scalefactor);
				val = ((tmp21 % 2 == 0 ? tmp21 : tmp22) * scalefactor);
	        }

		    	return ValueDouble.New(val);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
