/*
 * The Int forms are compared, giving 1 when equal and 0 otherwise.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprEqqInt : ExprBinOp {
        public ExprEqqInt (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            return ValueInt.New(lv.Int == rv.Int);
        }
    }
}
