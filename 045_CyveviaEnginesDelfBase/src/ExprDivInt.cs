/*
 * Integer division checks in the same order as ExprDivDouble, so a zero divisor gives Undefined.
 * C# truncates toward zero, so 7/2 gives 3 and -7/2 gives -3.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprDivInt : ExprBinOp {
        public ExprDivInt (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (rv.Nothing) {
                return rv;
            } else if (rv.Int == 0.0) {
                return ValueUndefined.valueUndefined;
            } else {
                if (lv.Nothing) {
                    return lv;
                } else {
                    return ValueInt.New(lv.Int / rv.Int);
                }
            }
        }
    }
}
