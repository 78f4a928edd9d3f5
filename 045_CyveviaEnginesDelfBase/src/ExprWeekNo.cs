namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>WeekNo: Returns the week number of a date.</summary>
    /// <returns>Week number.</returns>

    public class ExprWeekNo : ExprUnOp
    {
        /// <summary>Create a new WeekNo  expression.</summary>
        /// <param name="e">The expression.</param>
        public ExprWeekNo(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing passes through unchanged; other values must be a ValueDate.
            if (v.Nothing)
                return v;
            return ValueInt.New(((ValueDate)v).weekNo());
        }
    }
}
