/*
 * The right operand's Int is added to the date on the left through ValueDate.add, and a Nothing
 * date is returned unchanged.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprAddDate : ExprBinOp {
        public ExprAddDate (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (lv.Nothing)
                return lv;
            else
                return ((ValueDate)lv).add(rv.Int);
        }
    }
}
