/*
 * The String forms are compared with string.Equals, which is ordinal and case-sensitive, giving 1
 * or 0.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class ExprEqqString : ExprBinOp {
        public ExprEqqString (Expr l, Expr r) : base(l, r) {}
 
        protected internal override Value subClassEval(Value lv, Value rv) {
            return ValueInt.New(lv.String.Equals(rv.String));
        }
    }
}
