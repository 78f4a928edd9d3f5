/*
 * For two-operand expressions, both sides are always evaluated, left then right. An Undefined left
 * wins over an Undefined right before subClassEval sees the values, and Nothing is left for
 * subclasses to handle.
 */
namespace Cyvevia.Engines.Delf.Base {
    public abstract class ExprBinOp : Expr {
        protected internal Expr l;
        protected internal Expr r;

        public ExprBinOp (Expr l, Expr r) {
            this.l = l;
            this.r = r;
        }

        public override Value eval(Env env) {
            Value lv = l.eval(env);
            Value rv = r.eval(env);
            if (lv.Undefined) return lv;
            if (rv.Undefined) return rv;
            return subClassEval(lv, rv);
        }

        protected internal abstract Value subClassEval(Value lv, Value rv);
    }
}
