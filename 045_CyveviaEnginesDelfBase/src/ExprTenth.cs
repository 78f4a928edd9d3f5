namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Tenth: Returns the tenth element of a list.</summary>
    /// <returns>The element</returns>

    public class ExprTenth : ExprUnOp
    {
        /// <summary>Create a new Tenth expression.</summary>
        /// <param name="e">The expression.</param>
        public ExprTenth(Expr e)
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
                // A list with fewer than ten elements has no tenth one, so the result is
                // undefined; index 9 is the tenth.
                if (vs.Length < 10)
                    return ValueUndefined.valueUndefined;
                return vs[9];
            }
        }
    }
}
