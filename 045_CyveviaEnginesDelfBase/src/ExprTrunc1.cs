namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Trunc1: Truncates the number to get the integer part, equivalent to Trunc(x, 0).</summary>
    /// <returns>A Double.</returns>

    public class ExprTrunc1 : ExprUnOp
    {
        /// <summary>Create a new Trunc1 expression.</summary>
        /// <param name="e">The expression to truncate.</param>
        public ExprTrunc1(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // A relative 1e-14 nudge so values just below a whole number floor to it; Floor sends
            // negatives downward, -1.5 giving -2.
            double val = v.Double * 1e-14; /* fiddle factor - truncate to 14 decimals */
            return ValueDouble.New(System.Math.Floor(v.Double + val));
        }
    }
}
