/*
 * Rounds a double to a whole number, with ties going to the even neighbour.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprRound1 : ExprUnOp
	{
		public ExprRound1(Expr e) : base(e) {}

		// Relative adjustment applied before rounding
		const double EPS_FACTOR = 001e-14;
		
		protected internal override Value subClassEval(Value v)
		{
	        double val = v.Double;
			// epsilon scales with the value, so the nudge up and down stays relative to its size.
			double epsilon = val * EPS_FACTOR;

	        double x1 = Math.Round((double)(val + epsilon));
	        double x2 = Math.Round((double)(val - epsilon));
		    // For 2.5 the nudged-up value rounds to 3, which is odd, so the nudged-down 2 is
		    // taken. For 3.5 the nudged-up value gives 4, which is even and is kept.
		    return ValueDouble.New(x1 % 2 == 0 ? x1 : x2);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
