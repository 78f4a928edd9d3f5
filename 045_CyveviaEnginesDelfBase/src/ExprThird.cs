namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Third: Returns the third element of a list.</summary>
    /// <returns>The element</returns>

    public class ExprThird : ExprUnOp
    {
        /// <summary>Create a new Third expression.</summary>
        /// <param name="e">The expression.</param>
        public ExprThird(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing passes through unchanged rather than being treated as an empty list.
            if (v.Nothing)
            {
                return v;
            }
            else
            {
                Value[] vs = v.getValueList();
                // A list with fewer than three elements yields undefined; index 2 is the third.
                if (vs.Length < 3)
                    return ValueUndefined.valueUndefined;
                return vs[2];
            }
        }
    }
}
