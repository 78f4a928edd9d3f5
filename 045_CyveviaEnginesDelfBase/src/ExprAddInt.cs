/*
 * Integer addition gives Nothing only when both sides are Nothing, and otherwise the sum of the
 * two Int values.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprAddInt : ExprBinOp {
        public ExprAddInt (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (lv.Nothing && rv.Nothing) {
                return lv;
            } else {
                return ValueInt.New(lv.Int + rv.Int);
            }
        }
    }
}
