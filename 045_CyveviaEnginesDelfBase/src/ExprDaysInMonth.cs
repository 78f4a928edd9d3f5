/*
 * The number of days in the date's month is returned as an Int, and Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDaysInMonth : ExprUnOp {
        public ExprDaysInMonth(Expr e) : base(e) {}

        protected internal override Value subClassEval(Value v) {
            if (v.Nothing) 
                return v;
            else 
                return ValueInt.New(((ValueDate)v).daysInMonth());
        }
    }
}
