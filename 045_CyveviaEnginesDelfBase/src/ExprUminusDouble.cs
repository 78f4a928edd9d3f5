namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>UminusDouble: Changes the sign of a Double.</summary>
    /// <returns>The new number.</returns>

    public class ExprUminusDouble : ExprUnOp
    {
        ///<summary>Create a new UminusDouble expression.</summary>
        /// <param name="e">The expression to negate.</param>
        public ExprUminusDouble(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing is returned unchanged, so negation keeps an empty value empty.
            if (v.Nothing)
            {
                return v;
            }
            else
                return ValueDouble.New(-v.Double);
        }
    }
}
