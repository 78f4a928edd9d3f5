namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>UminusInt: Changes the sign of an Int.</summary>
    /// <returns>The new number.</returns>

    public class ExprUminusInt : ExprUnOp
    {
        ///<summary>Create a new UminusInt expression.</summary>
        /// <param name="e">The expression to negate.</param>
        public ExprUminusInt(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing is returned unchanged; other values are read as Int before negating.
            if (v.Nothing)
            {
                return v;
            }
            else
                return ValueInt.New(-v.Int);
        }
    }
}
