namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Valid: Checks if the value of the date is valid.</summary>
    /// <returns>1 if date is valid, otherwise 0.</returns>

    public class ExprValid : ExprUnOp
    {
        /// <summary>Create a new Valid expression.</summary>
        /// <param name="e">The date.</param>
        public ExprValid(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Since this is an expression used to validate, we need to do v.Nothing.
            // So that controls will be checked on branch changes on pages where
            // the control is empty, but "required" (e.g. in a reporter)
            if (v.Nothing)
                return ValueInt.New(0);
            // Non-empty input must be a ValueDate; the cast applies only after the nothing check.
            return ValueInt.New(((ValueDate)v).isValid());
        }
    }
}
