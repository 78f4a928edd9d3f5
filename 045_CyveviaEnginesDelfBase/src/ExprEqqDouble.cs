/*
 * The Double forms are compared with exact ==, giving 1 when equal and 0 otherwise.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprEqqDouble : ExprBinOp {
        public ExprEqqDouble (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            return ValueInt.New(lv.Double == rv.Double);
        }
    }
}
