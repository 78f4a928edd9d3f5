/*
 * Two operands are added as doubles, and Nothing is returned only when both are Nothing; otherwise
 * a Nothing side is still read through its Double.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprAddDouble : ExprBinOp {
        public ExprAddDouble (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (lv.Nothing && rv.Nothing) {
                return lv;
            } else {
                return ValueDouble.New(lv.Double + rv.Double);
            }
        }
    }
}
