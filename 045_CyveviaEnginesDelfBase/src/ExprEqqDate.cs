/*
 * Two dates are compared by their Int forms, giving 1 when equal and 0 otherwise.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprEqqDate : ExprBinOp {
        public ExprEqqDate (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            return ValueInt.New(lv.Int == rv.Int);
        }
    }
}
