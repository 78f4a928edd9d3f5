namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Tuple: Creates a DELF list from the given parameters.</summary>
    /// <returns>A list</returns>

    public class ExprTuple : Expr
    {
        /// <summary>List of expressions.</summary>
        protected internal Expr[] exprList;

        /// <summary>Create a new Tuple expression.</summary>
        /// <param name="exprList">The list.</param>
        public ExprTuple(Expr[] exprList)
        {
            this.exprList = exprList;
        }

        /// <summary>Get the list</summary>
        /// <param name="env">The DELF environment.</param>
        /// <returns>The list.</returns>
        public override Value eval(Env env)
        {
            // Each element is evaluated in order; undefined or nothing elements are kept as list
            // entries, not propagated.
            Value[] valueList = new Value[exprList.Length];
            for (int i = 0; i < exprList.Length; i++)
            {
                valueList[i] = exprList[i].eval(env);
            }
            return ValueList.New(valueList);
        }
    }
}
