namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>3-Argument NewDate: Creates a new Date object and verifies date by checking if day, month, and year contain valid values. If values are very extreme, they will be adjusted to valid values. The masked text is automatically updated.</summary>
    /// <returns>The date object, or undefined if the date is bad.</returns>

    public class ExprTriNewDate : Expr
    {
        /// <summary>The year.</summary>
        protected internal Expr y;

        /// <summary>The month.</summary>
        protected internal Expr m;

        /// <summary>The day.</summary>
        protected internal Expr d;

        /// <summary>Create a new NewDate expression.</summary>
        /// <param name="y">The year.</param>
        /// <param name="m">The month.</param>
        /// <param name="d">The day.</param>
        public ExprTriNewDate(Expr y, Expr m, Expr d)
        {
            this.y = y; this.m = m; this.d = d;
        }

        /// <summary>Calculate date</summary>
        /// <param name="env">The DELF environment.</param>
        /// <returns>The Value.</returns>
        public override Value eval(Env env)
        {
            // All three parts are evaluated before checking, so each is evaluated regardless of
            // the others.
            Value y = this.y.eval(env);
            Value m = this.m.eval(env);
            Value d = this.d.eval(env);
            // An undefined part is returned as is, checked in year, month, day order.
            if (y.Undefined) return y;
            if (m.Undefined) return m;
            if (d.Undefined) return d;
            // Unlike most functions here, a nothing part gives undefined, not nothing, since no
            // date can be built from it.
            if (y.Nothing) return ValueUndefined.valueUndefined;
            if (m.Nothing) return ValueUndefined.valueUndefined;
            if (d.Nothing) return ValueUndefined.valueUndefined;
            // Out-of-range parts are adjusted first; the adjusted date is still checked and
            // undefined is returned if it is not valid.
            Value v = ValueDate.NewAdjusted(y.Int, m.Int, d.Int);
            if (((ValueDate)v).isValid())
                return v;
            else
                return ValueUndefined.valueUndefined;
        }
    }
}
