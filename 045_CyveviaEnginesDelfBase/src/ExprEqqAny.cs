/*
 * Generic equality is handed to the left value's eqq, after ExprBinOp has filtered out Undefined.
 */
namespace Cyvevia.Engines.Delf.Base {

    public class ExprEqqAny : ExprBinOp {
        public ExprEqqAny (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            return lv.eqq(rv);
        }
    }
}
