namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>ValidSSN: Checks if the value of the Social Security Number is valid.
    /// </summary>
    /// <returns>1 if valid SSN, otherwise 0 if NOT valid or nothing</returns>

    public class ExprValidSSN : ExprUnOp
    {
        /// <summary>Create a new expression.</summary>
        /// <param name="e">The SSN.</param>
        public ExprValidSSN(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Empty input counts as not valid, giving 0 rather than nothing.
            if (v.Nothing) return ValueInt.New(0);
            // Non-empty input must be a ValueSsn for the cast to succeed.
            return ValueInt.New(((ValueSsn)v).isValid());
        }
    }
}
