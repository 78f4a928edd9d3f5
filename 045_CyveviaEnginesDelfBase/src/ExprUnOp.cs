/*
 * For one-operand expressions, the operand is evaluated, Undefined is returned at once, and every
 * other value, Nothing included, goes to subClassEval.
 */
namespace Cyvevia.Engines.Delf.Base {
    public abstract class ExprUnOp : Expr {
        protected internal Expr e;

        public ExprUnOp(Expr e) {
            this.e = e;
        }

        public override Value eval(Env env) {
            Value v = e.eval(env);
            if (v.Undefined) return v;
            return subClassEval(v);
        }

        protected internal abstract Value subClassEval(Value v);
    }
}
