namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>YearDay: Returns the day of the year (1-366).</summary>
    /// <returns>The day of the year.</returns>

    public class ExprYearDay : ExprUnOp
    {
        /// <summary>Create a new expression.</summary>
        /// <param name="e">The date.</param>
        public ExprYearDay(Expr e): base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            if (v.Nothing)
                return v;
            int yd = ((ValueDate)v).yearDay();
            // A non-positive day of year from the date is turned into undefined instead of being
            // returned.
            if (yd > 0)
                return ValueInt.New(yd);
            else
                return ValueUndefined.valueUndefined;
        }
    }
}
