/*
 * Any value is turned into a string through ToString; the class does not derive from ExprUnOp, so
 * Undefined is converted rather than passed through.
 */
namespace Cyvevia.Engines.Delf.Base {
    public class ExprAny2String : Expr {
        protected internal Expr e;

        public ExprAny2String(Expr e) {
            this.e = e;

        }

        public override Value eval(Env env){
            Value v = e.eval(env);
            return ValueString.New(v.ToString());
        }
    }
}
