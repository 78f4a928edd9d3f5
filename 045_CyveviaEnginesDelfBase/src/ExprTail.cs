namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Tail: Returns a list without its First element.</summary>
    /// <returns>The list.</returns>

    public class ExprTail : ExprUnOp
    {
        /// <summary>Create a new Tail expression.</summary>
        /// <param name="e">The expression.</param>
        public ExprTail(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            Value[] vs = v.getValueList();
            // Tail of an empty list is undefined; a one-element list gives an empty list.
            if (vs.Length == 0)
                return ValueUndefined.valueUndefined;
            Value[] vst = new Value[vs.Length - 1];
            // Copies elements 1..end so the source list is left unchanged.
            System.Array.Copy(vs, 1, vst, 0, vst.Length);
            return ValueList.New(vst);
        }
    }
}
