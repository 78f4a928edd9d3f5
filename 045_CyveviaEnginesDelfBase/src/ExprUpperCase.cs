namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>UpperCase: Turns the String into uppercase.</summary>
    /// <returns>Uppercased string.</returns>

    public class ExprUpperCase : ExprUnOp
    {
        /// <summary>Create a new UpperCase expression.</summary>
        /// <param name="e">The expression to uppercase.</param>
        public ExprUpperCase(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing stays nothing; any other value is cast to ValueString, so it must already be
            // a string value.
            if (v.Nothing)
                return ValueNothing.valueNothing;
            return ValueString.New(((ValueString)v).String.ToUpper());
        }
    }
}
