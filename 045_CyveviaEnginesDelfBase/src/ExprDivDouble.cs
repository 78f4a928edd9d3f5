/*
 * A Nothing divisor is returned first. A zero divisor then gives Undefined even when the dividend
 * is Nothing. So 7/0 and Nothing/0 are Undefined, while Nothing/2 is Nothing.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprDivDouble : ExprBinOp {
        public ExprDivDouble (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (rv.Nothing) {
                return rv;
            } else if (rv.Double == 0.0) {
                return ValueUndefined.valueUndefined;
            } else {
                if (lv.Nothing) {
                    return lv;
                } else {
                    return ValueDouble.New(lv.Double / rv.Double);
                }
            }
        }
    }
}
