/*
 * Strings are joined with the left first, and Nothing is returned only when both sides are
 * Nothing.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprAddString : ExprBinOp {
        public ExprAddString (Expr l, Expr r) : base(l, r) {}

        protected internal override Value subClassEval(Value lv, Value rv) {
            if (lv.Nothing && rv.Nothing) {
                return lv;
            } else {
                return ValueString.New(lv.String + rv.String);
            }
        }
    }
}
