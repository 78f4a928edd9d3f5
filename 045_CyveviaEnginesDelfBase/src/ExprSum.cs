namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Sum: Sums up a list of numbers.</summary>
    /// <returns>The Sum.</returns>

    public class ExprSum : ExprUnOp
    {
        /// <summary>Create a new Sum  expression.</summary>
        /// <param name="e">The expression.</param>
        public ExprSum(Expr e)
            : base(e)
        {
        }

        /// <summary>
        /// Sums with double addition, starting from nothing; an empty list therefore returns
        /// nothing.
        /// </summary>
        protected internal override Value subClassEval(Value v)
        {
            Value[] vs = v.getValueList();
            Value result = ValueNothing.valueNothing;
            ExprAddDouble eadd = new ExprAddDouble(null, null);
            for (int i = 0; i < vs.Length; i++)
            {
                Value vi = vs[i];
                // The first undefined element stops the sum and is returned as the result.
                if (vi.Undefined)
                    return vi;
                result = eadd.subClassEval(result, vi);
            }
            return result;
        }
    }
}
