/*
 * The result is 0 when the operand is Undefined or Nothing and 1 otherwise, so Undefined becomes a
 * plain false instead of propagating.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprAnythingIn : Expr {
        protected internal Expr e;

        public ExprAnythingIn(Expr e) {
            this.e = e;

        }

        public override Value eval(Env env){
            Value v = e.eval(env);
            return v.Undefined || v.Nothing ? ValueInt.valueInt0 : ValueInt.valueInt1;
        }
    }
}
