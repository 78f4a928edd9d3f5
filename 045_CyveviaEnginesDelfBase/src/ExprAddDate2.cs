/*
 * This mirrors ExprAddDate, with the Int on the left and the date on the right; a Nothing date
 * passes through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprAddDate2 : ExprBinOp {
        public ExprAddDate2 (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (rv.Nothing)
                return rv;
            else
                return ((ValueDate)rv).add(lv.Int);
        }
    }
}
