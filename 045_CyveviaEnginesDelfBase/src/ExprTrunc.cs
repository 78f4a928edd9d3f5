namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Trunc: Truncates the number to the number of decimal places specified, can be negative</summary>
    /// <returns>A number</returns>

    public class ExprTrunc : ExprBinOp
    {
        /// <summary>Create a new Trunc expression.</summary>
        /// <param name="l">The left (real) expression.</param>
        /// <param name="r">The right (decimals) expression.</param>
        public ExprTrunc(Expr l, Expr r)
            : base(l, r)
        {
        }

        protected internal override Value subClassEval(Value lv, Value rv)
        {
            double val = lv.Double;
            // Adds a relative 1e-14 so values stored just below a decimal boundary, like
            // 2.9999999999999996, truncate up to the intended digit.
            double extra = val * 1e-14; /* fiddle factor - truncate to 14 decimals */
            int n = rv.Int;
            // factor is 10^|n|; n = 2 gives 100, so 3.14159 becomes 3.14.
            int abs = System.Math.Abs(n);
            double factor = 1.0;
            for (int i = 0; i < abs; i++)
                factor *= 10.0;
            if (n > 0)
            {
                // Floor rounds toward minus infinity, so negative values move away from zero:
                // -1.234 at 2 decimals gives -1.24.
                val = (double)System.Math.Floor((val + extra) * factor) / factor;
            }
            else
            {
                // For n <= 0 truncates to tens, hundreds and so on; 1234 with n = -2 gives 1200,
                // and n = 0 divides by 1.
                val = (double)System.Math.Floor((val + extra) / factor) * factor;
            }
            return ValueDouble.New(val);
        }
    }
}
