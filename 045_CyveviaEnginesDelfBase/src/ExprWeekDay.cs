namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>WeekDay: Return the index of the weekday in the week. 1=Monday, 2=Tuesday, 3=Wednesday, 4=Thursday, 5=Friday, 6=Saturday, 7=Sunday</summary>
    /// <returns>Weekday index.</returns>

    public class ExprWeekDay : ExprUnOp
    {
        /// <summary>Create a new WeekDay  expression.</summary>
        /// <param name="e">The expression.</param>
        public ExprWeekDay(Expr e)
            : base(e)
        {
        }

        protected internal override Value subClassEval(Value v)
        {
            // Nothing passes through unchanged; other values must be a ValueDate.
            if (v.Nothing)
                return v;
            return ValueInt.New(((ValueDate)v).weekDay());
        }
    }
}
