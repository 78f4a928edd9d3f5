namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Year: Returns the Gregorian year.</summary>
    /// <returns>The year.</returns>

    public class ExprYear : ExprUnOp
    {
        /// <summary>Create a new Year expression.</summary>
        /// <param name="e">The date.</param>
        public ExprYear(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing passes through unchanged; other values must be a ValueDate.
            if (v.Nothing)
                return v;
            return ValueInt.New(((ValueDate)v).Year);
        }
    }
}
